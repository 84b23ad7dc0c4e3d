/*
 * Finishes a successful sign-in in two steps. SetCurrentUser copies the authentication result into
 * shared app state and settings, loads profile identifiers, and starts push, the image client, the
 * app context and the session timer. NavigateAfterLogin then chooses between the biometric setup
 * page and the home tab. GoToDashboard does nothing unless AuthorizedAccess is set, and
 * SetCurrentUser provides it, so the user must be set before navigating. After landing on home it
 * may start location tracking for users with punch rights, and it tells the tab bar to show its
 * content.
 */
using DralaVan.Shared.Config;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using CommunityToolkit.Mvvm.Messaging;
using FFImageLoading.Config;
using GeolocatorPlugin;

namespace DralaVan.Shared.Helpers
{
    public class LoginHelper : ILoginHelper
    {
        private readonly IAppUtil _appUtil;
        private readonly IAppConfiguration _appConfig;
        private readonly IAppSettings _appSettings;
        private readonly IBiometricAuthHelper _biometricAuthHelper;
        private readonly IImageApimClient _imageApimClient;
        private readonly IAppContext _appContext;
        private readonly ILogger _logger;
        private readonly IPushNotificationsHelper _pushNotificationsHelper;
        private readonly ILocationHelper _locationHelper;
        private readonly IConfiguration _configuration;
        private readonly IAuthenticatedApimClient _apimClient;


        public LoginHelper(IAppUtil appUtil, 
            IAppSettings appSettings, 
            IBiometricAuthHelper biometricAuthHelper, 
            IAppContext appContext, 
            IImageApimClient imageApimClient, 
            ILogger logger, 
            ILocationHelper locationHelper, 
            IPushNotificationsHelper pushNotificationsHelper,
            IConfiguration configuration,
            IAppConfiguration appConfig,
            IAuthenticatedApimClient apimClient)
        {
            _appUtil = appUtil;
            _appSettings = appSettings;
            _biometricAuthHelper = biometricAuthHelper;
            _appContext = appContext;
            _imageApimClient = imageApimClient;
            _logger = logger;
            _locationHelper = locationHelper;
            _pushNotificationsHelper = pushNotificationsHelper;
            _configuration = configuration;
            _appConfig = appConfig;
            _apimClient = apimClient;
        }

        /// <summary>
        /// Sends the user to TouchIdView in two cases and to the dashboard otherwise; with
        /// showTouchIdView false, biometrics are not considered at all. Errors are logged and the
        /// user stays on the current page.
        /// </summary>
        public async Task NavigateAfterLogin(bool showTouchIdView)
        {
            try
            {
                if (showTouchIdView)
                {
                    // The offer applies only while biometric sign-in is still off and the device
                    // has biometrics set up; a zero authentication type then cancels it.
                    var shouldShowTouchIdView = !_appSettings.BiometricAuthenticationEnabled && _biometricAuthHelper.IsBiometryConfiguredOnDevice();

                    if (shouldShowTouchIdView)
                        shouldShowTouchIdView = await _biometricAuthHelper.GetAuthenticationType() != 0;

                    // DisplayedTouchIDView limits the offer to one showing; this class reads the
                    // flag but never sets it.
                    if (shouldShowTouchIdView && !_appSettings.DisplayedTouchIDView)
                    {
                        await Shell.Current.GoToAsync("TouchIdView");
                        return;
                    }

                    // Already-enabled biometrics still route through TouchIdView when a remembered
                    // user signs in under a changed username.
                    if (_biometricAuthHelper.IsBiometryConfiguredOnDevice() && _appUtil.UsernameChanged && _appSettings.BiometricAuthenticationEnabled && _appSettings.RememberMe)
                    {
                        await Shell.Current.GoToAsync("TouchIdView");
                        return;
                    }
                    
                    await GoToDashboard();
                  
                }
                else
                    await GoToDashboard();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        
        private async Task GoToDashboard()
        {
            try
            {
                // Without AuthorizedAccess the method returns with no navigation and no message.
                if (_appUtil != null && _appUtil.AuthorizedAccess != null)
                {
                    try
                    {
                        var targetInfo = new Dictionary<string, object>
                        {
                            { "InitializeTiles", true }
                        };
                        
                        await Shell.Current.GoToAsync("//MainTabBar/Home", targetInfo);
                    }
                    catch(Exception ex)
                    {
                        // A failed navigation is written to the console and the steps below still
                        // run, so the route check then decides whether tracking starts.
                        Console.WriteLine(ex.Message);
                    }
                    
                    // Tracking starts only if the shell actually landed on the home route and the
                    // user holds punch rights; the IsTracking check keeps the toggle from turning
                    // an active listener off.
                    if (Shell.Current.CurrentState.Location.OriginalString == "//MainTabBar/Home" &&
                        _appUtil.AuthorizedAccess.HasPunchPerform && !_locationHelper.IsTracking)
                    {
                        await _locationHelper.ToggleLocationTracking();
                    }
                
                    WeakReferenceMessenger.Default.Send(new TabBarContentVisibilityMessage("ShowHideTabBarContent"));
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Exceptions raised before the session timer step, such as from an empty ClientPrivileges
        /// list or the profile request, reach the caller; only timer setup is caught here.
        /// </summary>
        public async Task SetCurrentUser(AuthResult auth, string username)
        {
            // A null or empty username falls back to the name in the authentication result.
            _appUtil.CurrentUsername = string.IsNullOrEmpty(username)
                ? auth.UserInfo.Username
                : username;

            _appUtil.CurrentUserId = auth.UserInfo.UserId;
            
            _appUtil.UserInfo = auth.UserInfo;

            _appUtil.IsValidSession = true;

            _appUtil.SessionTimedOut = false;

            // Access rights come from the first client privilege entry regardless of
            // CurrentClientId.
            _appUtil.AuthorizedAccess = auth.ClientPrivileges[0].AuthorizedAccess;

            _appUtil.ActiveClients = auth.ActiveClients.ToList();

            // Null when CurrentClientId matches no active client, which skips the offline punch
            // and profile block below.
            _appUtil.SelectedClient = auth.ActiveClients.FirstOrDefault(c => c.ClientId == auth.CurrentClientId);

            _appSettings.LastUsedClientId = auth.CurrentClientId;
            
            _appSettings.LastLoginUserId = auth.UserInfo.UserId;
            
            if (_appSettings.RememberMe)
            {
                _appSettings.UserName = string.IsNullOrEmpty(username) ? auth.UserInfo.Username : username;
            }

            // The typed password is stored encrypted under the "password" key only when biometric
            // sign-in is on, and the in-memory copy is then cleared; otherwise TempPassword is
            // left as it was.
            if (_appSettings.BiometricAuthenticationEnabled && !string.IsNullOrEmpty(_appUtil.TempPassword))
            {
                await SecureStorage.SetAsync("password", EncryptionHelper.Encrypt(_appUtil.TempPassword));
                _appUtil.TempPassword = "";
            }
            
            if (_appUtil.SelectedClient != null)
            {
                _appSettings.OfflinePunchClientId = _appUtil.SelectedClient.ClientId;
                var guid = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId);
                _appSettings.OfflinePunchEmployeeId = guid.ToString();

                // The tenant and person the people services (my team, profile, skills) name the
                // signed-in employee by come with the employee's own profile.
                var profile = await ServiceHelper<DralaVan.Shared.ManageEmployees.Models.ManageEmployeeProfileModel>.ReadResponse(await _apimClient.GetHttpClient().GetAsync(
                    $"mobilehrservice/api/v2/clients/{_appUtil.SelectedClient.ClientId}/employees/{_appUtil.SelectedClient.EmployeeUid}/manageemployeeprofile"));
                // A null profile sets both ids to null rather than keeping earlier values.
                _appUtil.TenantId = profile?.TenantId;
                _appUtil.PersonId = profile?.PersonId;
            }

            await _pushNotificationsHelper.RegisterForPushNotifications();

            // Employees flagged by IsBrideLor use the internal APIM key for image
            // requests.
            _configuration.HttpClient = _imageApimClient.GetImageHttpClient(_appSettings.IsBrideLor ? _appConfig.InternalApimKey : _appConfig.ApimKey);
            
            await _appContext.InitializeAppContext();
            
            if (_appUtil.AuthResult != null)
            {
                _logger.LogUserInfo();
            }

            try
            {
                // If the timer cannot start, the error is logged and the app logs out, undoing the
                // session set up above.
                _appUtil.InitializeSessionTimer("LoginHelper");
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _appUtil?.LogoutApp();
            }
        }
    }
}
