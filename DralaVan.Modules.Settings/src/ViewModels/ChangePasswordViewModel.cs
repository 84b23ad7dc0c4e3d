using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.Settings.ViewModels
{
    public partial class ChangePasswordViewModel : ViewModelBase
    {
        readonly IAppUtil _appUtil;
        readonly IAppConfiguration _appConfig;
        readonly ITokenHelper _tokenHelper;
        readonly IActivityIndicator _activityIndicator;
        readonly IAlertsHelper _alertsHelper;

        [ObservableProperty]
        private string _uri;
        [ObservableProperty]
        private Dictionary<string, string> _headers;



        [ObservableProperty]
        private bool _hasBackButton = true;

        public ChangePasswordViewModel(IAppUtil appUtil, IAlertsHelper alertsHelper, IAppConfiguration appConfig, ITokenHelper tokenHelper, IActivityIndicator activityIndicator)
        {
            _appUtil = appUtil;
            _tokenHelper = tokenHelper;
            _appConfig = appConfig;
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;
            // This call is not awaited. The constructor returns before the session check finishes,
            // and Uri and Headers are filled in later.
            Initialize();
        }

        public async Task Initialize()
        {
            // Without a valid session the login page is shown instead, and Uri and Headers stay
            // unset.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            try
            {
                _activityIndicator?.ShowActivityIndicator();
                var successMessage = ResourceHelper.GetText("ChangePasswordSuccess");
                // The message is encoded because it goes into the returnUrl query, so spaces and
                // ampersands cannot break the outer URL.
                successMessage = WebUtility.UrlEncode(successMessage);
                // Internal users use the internal web host and everyone else uses the public one.
                string uriToUse = _appUtil.IsInternalUser ? _appConfig.InternalWebUrl : _appConfig.WebUrl;
                var url = $"{uriToUse}/Accounts/MyAccount/ChangePassword?mobile=true&returnUrl=/Accounts/MyAccount/success?text={successMessage}";
                // Any URL on this dev host is sent to the proxy host instead.
                url = url.Replace("dev-web.example", "proxy-quarterly.example");
                // The stored access token is decrypted before use. If decryption fails, the catch
                // block shows the error alert.
                var token = _tokenHelper.DecryptToken(_appUtil.AuthResult.Access_Credentials.AccessToken);
                Uri = url;
                // The page is opened with the bearer token so the user stays signed in.
                Headers = new Dictionary<string, string>() { { "Authorization", $"Bearer {token}" } };
                _activityIndicator?.HideActivityIndicator();
            }
            catch
            {
                _activityIndicator?.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
                return;
            }
        }

    }
}
