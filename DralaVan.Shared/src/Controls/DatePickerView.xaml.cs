/*
 * Code-behind for a XAML-compiled ContentView whose constructor loads its markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Shared.Controls;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class DatePickerView : ContentView
{
    public DatePickerView()
    {
        InitializeComponent();
    }
}
