/*
 * Builds a compiled XAML content page whose constructor only creates the visual tree defined in
 * its markup.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using Microsoft.Maui.Layouts;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.Utilities;
using DralaVan.Modules.TimeCard.Models;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.TimeCard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HandleMissedPunch : ContentPage
    {
        public HandleMissedPunch()
        {
            // This must run before any named XAML element is used, because it creates those
            // elements from the compiled markup.
            InitializeComponent();
        }
    }
}
