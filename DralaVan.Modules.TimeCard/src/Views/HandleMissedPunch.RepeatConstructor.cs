/*
 * A .NET MAUI page with XAML compiled at build time; its constructor only loads the markup.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HandleMissedPunch : ContentPage
{
    public HandleMissedPunch()
    {
        // Named XAML elements stay null until this runs.
        InitializeComponent();
    }
}
