/*
 * Drives a settings screen. At construction it reads stored app settings and the current user's
 * access to decide which options appear; after that it reacts to the biometric switch and the
 * language picker. Turning the switch on or off writes the stored biometric flag, and asks the
 * user to authenticate first when the flag is not yet set. Picking a language stores its key,
 * switches the default thread cultures, rebuilds the localized lists and goes back to the Home
 * tab, sending messages so other screens refresh. Commands open notification, customization and
 * password pages through Shell routes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using DralaVan.Modules.Settings.Helpers;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Messages;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

namespace DralaVan.Modules.Settings.ViewModels
{
    public partial class SettingsViewModel : ViewModelBase
    {
        readonly IActivityIndicator _activityIndicator;
        readonly IAlertsHelper _alertsHelper;
        readonly IAppUtil _appUtil;
        readonly IAppSettings _appSettings;
        readonly IBiometricAuthHelper _authHelper;
        readonly IPushNotifications _pushNotifications;
        readonly IPushNotificationsHelper _pushNotificationsHelper;
        readonly IAppInfo _appInfo;
        readonly ILogger _logger;
        readonly IToast _toast;

        [ObservableProperty] bool _hasBackButton = true;
        [ObservableProperty] string _biometricLabel;
        [ObservableProperty] string _fingerprintText;
        /// <summary>
        /// Bound to the biometric switch; its generated setter runs OnIsFingerprintToggledChanged
        /// only when the value actually changes.
        /// </summary>
        [ObservableProperty] bool _isFingerprintToggled;
        [ObservableProperty] bool _fingerprintVisible;
        [ObservableProperty] string _selectedLanguage;
        [ObservableProperty] List<string> _languages;
        [ObservableProperty] bool _isCustomizationVisible;

        public SettingsViewModel(
            IAlertsHelper alertsHelper, IActivityIndicator activityIndicator,
            IAppUtil appUtil, IAppSettings appSettings,
            IBiometricAuthHelper authHelper, IPushNotifications pushNotifications,
            IPushNotificationsHelper pushNotificationsHelper, IAppInfo appInfo, 
            ILogger logger, IToast toast)
        {
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;
            _appUtil = appUtil;
            _appSettings = appSettings;
            _authHelper = authHelper;
            _pushNotifications = pushNotifications;
            _pushNotificationsHelper = pushNotificationsHelper;
            _logger = logger;
            _toast = toast;
            _appInfo = appInfo;
            // Customization is hidden when the user is a terminated employee or has access to pay
            // documents only.
            IsCustomizationVisible = !_appUtil.AuthorizedAccess.IsTerminatedEmployee && !_appUtil.AuthorizedAccess.HasPayDocumentsOnly;
            // The picker shows the display values of LanguageList. The next line writes the
            // backing field rather than the property, so the language change handler does not run
            // during construction; First throws if the stored AppLanguage key is not in the list.
            Languages = AppConstants.LanguageList.Values.ToList();
            // Set initial Language selected
            _selectedLanguage = AppConstants.LanguageList.First(k => k.Key == _appSettings.AppLanguage).Value;

            // The biometric section appears only when the device reports some authentication type
            // and SSO is off.
            if (_authHelper.GetAuthenticationType().Result != AuthenticationType.None && !_appSettings.SSOEnabled)
            {
                BioLabelText();

                if (_appSettings.BiometricAuthenticationEnabled && _authHelper.IsBiometryConfiguredOnDevice())
                {
                    // The switch starts on only when the stored user name matches the current one;
                    // stored "a" and current "b" leave it off. Setting it to true here runs
                    // TurnOnBiometrics, which skips the prompt because the flag is already set.
                    IsFingerprintToggled = _appSettings.UserName == _appUtil.CurrentUsername;
                    ToggleFingerprintText();
                    FingerprintVisible = true;
                }
                else
                {
                    // Here the switch stays at its default of false, so the text chosen is the
                    // "on" prompt variant.
                    ToggleFingerprintText();
                    FingerprintVisible = true;
                }

                // This replaces the text chosen above. TurnOnBiometrics later compares
                // FingerprintText against these same two resources to choose its alert.
                FingerprintText = _authHelper.GetAuthenticationType().Result == AuthenticationType.Fingerprint
                    ? ResourceHelper.GetText("EnableTouch_ID")
                    : ResourceHelper.GetText("EnableFace_ID");
            }
            else
            {
                FingerprintVisible = false;
            }
        }

        [RelayCommand]
        async Task NavigateToPushNotificationPreferences()
        {
            // Refreshes the stored flag from the OS permission before deciding where to go.
            _appSettings.DeviceNotificationsEnabled = _pushNotifications.AreDeviceLevelNotificationsAllowed();

            // if notifications turned on, show management view
            if (_appSettings.DeviceNotificationsEnabled)
                await Shell.Current.GoToAsync("NotificationSettings");
            else
            {
                // On iOS, registering may show the system permission prompt, so permission is read
                // again afterwards.
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    // push setup flow for iOS
                    await _pushNotificationsHelper.RegisterForPushNotifications();

                    // if notifications turned on, show management view
                    _appSettings.DeviceNotificationsEnabled = _pushNotifications.AreDeviceLevelNotificationsAllowed();

                    if (_appSettings.DeviceNotificationsEnabled)
                        await Shell.Current.GoToAsync("NotificationSettings");
                    else if (await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("AlertEnablePushNotificationTitle"), 
                                                                   TextHelper.GetText("AlertPushNotificationMessage"), 
                                                                   TextHelper.GetText("GoToSettings"), 
                                                                   ResourceHelper.GetText("Cancel"))) // if Notifications not turned on, navigate to settings
                    {
                        AppInfo.Current.ShowSettingsUI();
                    }
                    // Cleared whatever the outcome of the iOS flow.
                    _appSettings.DoNotAllowPushNotifications = false;
                }
                else // send to settings screen if not turned on already
                {
                    // Off iOS, the user can only be offered the system settings page; it opens
                    // when the accept button is chosen.
                    if (await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("AlertEnablePushNotificationTitle"), 
                                                              TextHelper.GetText("AlertPushNotificationMessage"), 
                                                              TextHelper.GetText("GoToSettings"), 
                                                              ResourceHelper.GetText("Cancel")))
                        AppInfo.Current.ShowSettingsUI();
                }
            }
        }

        [RelayCommand]
        async Task NavigateToCustomization()
        {
            await Shell.Current.GoToAsync("CustomizationPage");
        }

        [RelayCommand]
        async Task ChangePassword()
        {
            await Shell.Current.GoToAsync("ChangePassword");
        }

        partial void OnIsFingerprintToggledChanged(bool value)
        {
            // The returned task is not awaited; the methods it reaches catch and log their own
            // exceptions.
            ToggleBiometricSettings();
        }

        partial void OnSelectedLanguageChanged(string value)
        {
            // Not awaited either; SelectedLanguageChanged handles its own errors.
            SelectedLanguageChanged(value);
        }

        async Task ToggleBiometricSettings()
        {
            if (IsFingerprintToggled)
            {
                await TurnOnBiometrics();
            }
            else
            {
                TurnOffBiometrics();
            }
        }

        async Task TurnOnBiometrics()
        {
            try
            {
                // The alert is picked by matching FingerprintText. After the alert, execution goes
                // on to the authentication step below.
                if (!await CrossFingerprint.Current.IsAvailableAsync(false) && DeviceInfo.Platform == DevicePlatform.iOS)
                {
                    if (FingerprintText == ResourceHelper.GetText("EnableTouch_ID"))
                    {
                        await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConfigurationError"),
                            TextHelper.GetText("TouchIDNotSetup"), ResourceHelper.GetText("Ok"));
                    }
                    else if (FingerprintText == ResourceHelper.GetText("EnableFace_ID"))
                    {
                        await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConfigurationError"),
                            TextHelper.GetText("FaceIDNotSetup"), ResourceHelper.GetText("Ok"));
                    }
                    else if (DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConfigurationError"),
                            TextHelper.GetText("FingerprintNotSetup"), ResourceHelper.GetText("Ok"));
                    }
                }

                // Authentication is requested only when the flag is not already stored.
                if (!_appSettings.BiometricAuthenticationEnabled)
                {
                    var result = await _authHelper.OnAuthenticate();

                    if (result.Authenticated)
                    {
                        _activityIndicator?.ShowActivityIndicator();
                        _appSettings.BiometricAuthenticationEnabled = true;
                        _activityIndicator?.HideActivityIndicator();
                    }
                    else
                    {
                        // A failed or cancelled authentication puts the switch back to off. That
                        // change runs the handler again, which calls TurnOffBiometrics.
                        IsFingerprintToggled = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, and the switch keeps its current position.
                _logger.ReportException(e);
            }
        }

        void TurnOffBiometrics()
        {
            _activityIndicator?.ShowActivityIndicator();
            _appSettings.BiometricAuthenticationEnabled = false;
            _activityIndicator?.HideActivityIndicator();
        }

        void ToggleFingerprintText()
        {
            // Blocks on the task's Result to get the authentication type synchronously.
            AuthenticationType authenticationType = _authHelper.GetAuthenticationType().Result;
            if (DeviceInfo.Platform == DevicePlatform.iOS && authenticationType == AuthenticationType.Face)
            {
                // The text describes the next action: a switch that is on shows the "off" text.
                FingerprintText = IsFingerprintToggled ? TextHelper.GetText("FaceIDOffText") : TextHelper.GetText("FaceIDOnText");
            }
            else
            {
                FingerprintText = IsFingerprintToggled ? TextHelper.GetText("FingerprintOffText") : TextHelper.GetText("FingerprintOnText");
            }

            if (IsFingerprintToggled)
            {
                // Enabling sets RememberMe; turning the switch off leaves RememberMe unchanged.
                _appSettings.RememberMe = true;
            }
        }

        void BioLabelText()
        {
            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // On any other platform the label keeps its previous value.
                BiometricLabel = TextHelper.GetText("Biometric_iOS");
            }
            else if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                BiometricLabel = TextHelper.GetText("lblFingerprint_Android");
            }
        }

        async Task SelectedLanguageChanged(string language)
        {
            try
            {
                // Hidden in NavigateToHome's finally block, or in the catch block below.
                _activityIndicator?.ShowActivityIndicator();

                // The key is found by its display value; an unknown value makes First throw, which
                // the catch below reports. Choosing the already stored language changes nothing.
                if (_appSettings.AppLanguage != AppConstants.LanguageList.First(k => k.Value == language).Key)
                {
                    _appSettings.AppLanguage = AppConstants.LanguageList.First(k => k.Value == language).Key;

                    // Records that the language changed, so other code reading the settings can
                    // see it.
                    _appSettings.AppLanguageChanged = true;
                    _logger.TrackEvent("User changed AppLanguage to " + language);
                    // Both cultures are set from the new key, so threads that start later format
                    // and localize text with it.
                    CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(_appSettings.AppLanguage);
                    CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(_appSettings.AppLanguage);
                    _toast.ShowToast(string.Format(TextHelper.GetText("ToastLanguageChanged"), language), true);
                    // Navigating home rebuilds the screens under the new culture.
                    await NavigateToHome();
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
                _activityIndicator?.HideActivityIndicator();
                // Shows a generic error after the failure is logged.
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
            }
        }

        async Task NavigateToHome()
        {
            try
            {
                // Clears the navigation stack first, so the Home route opens from the root.
                await Shell.Current.Navigation.PopToRootAsync();

                // Passed to the Home route as a query parameter.
                IDictionary<string, object> route = new Dictionary<string, object>
                {
                    { "InitializeTiles", true }
                };

                // Marks the loaded data as stale so it is fetched again.
                _appUtil.HasAccrualsLoaded = false;
                // These lists are rebuilt after the culture has changed, so they use the new
                // language.
                AppConstants.DefaultAppFeatures = AppConstants.GetLocalizedAppFeatures();
                AppConstants.DDFrequencies = AppConstants.GetDDFrequencies();
                // Broadcast to registered recipients; screens that listen refresh their content
                // and tab bar.
                WeakReferenceMessenger.Default.Send(new RefreshAppMessage("RefreshApp"));
                WeakReferenceMessenger.Default.Send(new TabBarContentVisibilityMessage("ShowHideTabBarContent"));
                await Shell.Current.GoToAsync("//MainTabBar/Home", route);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally
            {
                // Runs on success and on failure, closing the indicator opened in
                // SelectedLanguageChanged.
                _activityIndicator?.HideActivityIndicator();
            }
        }
    }
}
