/*
 * Creates the page without arguments and only loads its XAML-declared layout.
 */
using DralaVan.Modules.AutoRun.ViewModels;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.AutoRun;

namespace DralaVan.Modules.AutoRun.Views
{
    public partial class AutoRun : ContentPage
    {
        public AutoRun()
        {
            // Must run before any named XAML element is used, since those are null until then.
            InitializeComponent();
        }
    }
}
