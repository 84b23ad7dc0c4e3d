/*
 * Code-behind for a .NET MAUI content view whose layout comes from XAML compiled at build time.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.OneOnOnes.Models;

namespace DralaVan.Modules.OneOnOnes.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QuestionTitleAndNumbering : ContentView
{
    public QuestionTitleAndNumbering()
    {
        // Creates the controls declared in the paired XAML.
        InitializeComponent();
    }
}
