/*
 * Builds the notification settings page from its XAML, compiled at build time, and binds the page
 * to the view model it is given.
 */
using DralaVan.Modules.Settings.ViewModels;
using DralaVan.Shared.Core.Messengers;

namespace DralaVan.Modules.Settings.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class NotificationSettings
{
    public NotificationSettings(
        NotificationsSettingsViewModel viewModel,
        ApplicationThemeMessenger messenger)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
