/*
 * Gives this XAML-compiled page a no-argument constructor whose only work is building the page's
 * controls from its markup.
 */
using CommunityToolkit.Maui.AttachedProperties;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Modules.Pay.ViewModels.Base;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Dialogs;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddEditDirectDepositAccountView : ContentPage
    {
        public AddEditDirectDepositAccountView()
        {
            // Loads the compiled XAML, so named controls stay null until this call has run.
            InitializeComponent();
        }
    }
}
