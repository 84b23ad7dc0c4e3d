/*
 * Backs an About screen: it exposes the app version and the display name of the configured
 * language, and offers toolkit-generated commands that open the rate-this-app prompt or navigate
 * through the Shell to a route given as the command parameter. Navigation errors are logged.
 */
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using System.Linq;

namespace DralaVan.Modules.Settings.ViewModels
{
    public partial class AboutMainViewModel : ViewModelBase {
        private readonly IRateThisApp _rateThisApp;
        private readonly IAppSettings _appSettings;
        private readonly ILogger _logger;

        public AboutMainViewModel(IRateThisApp rateThisApp, IAppSettings appSettings, ILogger logger) {
            _rateThisApp = rateThisApp;
            _appSettings = appSettings;
            _logger = logger;
        }
        private async Task Navigate(string location) {
            try {
                await Shell.Current.GoToAsync(location);
            } catch (Exception ex) {
                _logger.ReportException(ex);
            }
        }
        /// <summary>
        /// Joins version and build with a space, for example "1.2 45".
        /// </summary>
        public string AppVersion => $"{AppInfo.VersionString} {AppInfo.BuildString}";

        /// <summary>
        /// First throws when no language key equals the configured language.
        /// </summary>
        public string Language => AppConstants.LanguageList.First(k => k.Key == _appSettings?.AppLanguage).Value;

        /// <summary>
        /// The attribute generates an IRateThisAppCommand property bound to this method.
        /// </summary>
        [RelayCommand]
        private void IRateThisApp() {
            try {
                _rateThisApp.ShowRateThisApp();
            }
            catch (Exception ex) {
                var Message = ex.Message;
            }
        }

        /// <summary>
        /// Generates an async ViewPageCommand whose string parameter is the Shell route.
        /// </summary>
        [RelayCommand]
        private async Task ViewPage(string pageName) {
            try {
                await Navigate(pageName);

            }
            catch (Exception ex) {
                var Message = ex.Message;
            }
        }
    }
}
