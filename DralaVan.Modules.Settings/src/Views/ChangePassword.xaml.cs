/*
 * Builds the change-password page and binds its XAML to the supplied view model.
 */
using DralaVan.Modules.Settings.ViewModels;

namespace DralaVan.Modules.Settings.Views;

public partial class ChangePassword
{
    public ChangePassword(ChangePasswordViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }
}
