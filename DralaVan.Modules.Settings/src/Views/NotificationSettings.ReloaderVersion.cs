/*
 * Reloads the notification settings view model when the page is navigated to, using the navigation
 * data as a flag, and goes back if the reload returns false; any error shows a toast and is
 * logged.
 */
using CommunityToolkit.Maui.Extensions;
using DralaVan.Modules.Settings.ViewModels;
using Resx = Resources.Localization.DralaVanModulesSettingsResources;


namespace DralaVan.Modules.Settings.Views;

public partial class NotificationSettings
{
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        try
        {
            base.OnNavigatedTo(args);

            await BindingContext.Operation(async () =>
            {
                if (BindingContext is not NotificationsSettingsViewModel viewModel)
                {
                    return;
                }

                // The cast runs only when Reload calls this action, and null or non-bool
                // navigation data makes it throw.
                void loadAction() => viewModel.Load((bool)args.NavigationData!);
                var result = await viewModel.Reloader.Reload(loadAction);
                if (result)
                {
                    return;
                }
                Navigation.GoBack();
            });
        }
        catch (Exception error)
        {
            await this.DisplayToastAsync($"{nameof(NotificationSettings)}.{nameof(OnNavigatedTo)} > {Error.GlobalMessage}");
            Error.LogAndTrack(error);
        }
        finally
        {
            // Runs after both success and failure, so the view model is not left busy and the
            // loader is hidden.
            if (BindingContext is NotificationsSettingsViewModel viewModel)
            {
                viewModel.IsBusy = false;
            }
            Loader.HideLoaderModal();
        }
    }
}
