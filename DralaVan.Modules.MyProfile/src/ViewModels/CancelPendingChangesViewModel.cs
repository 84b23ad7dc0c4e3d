/*
 * Lets the user cancel a set of pending profile changes by giving a written reason. Shell
 * navigation supplies the checkpoint instance id through ApplyQueryAttributes, and Submit needs
 * that id, so the query must be applied before the command runs. Submit checks the session,
 * requires a non-blank reason and posts it to the employee profile API for the selected client's
 * company. On a 200 response it shows a toast, logs an event and navigates two pages back with a
 * refresh flag. On failure it shows an alert instead.
 */
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using CommunityToolkit.Mvvm.Input;

namespace DralaVan.Modules.MyProfile.ViewModels
{
    [QueryProperty("InstanceId", "_checkpointInstanceUid")]
    public partial class CancelPendingChangesViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IEmployeeProfile _employeeProfileApi;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IToast _toastHelper;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAlertsHelper _alertsHelper;
        /// <summary>
        /// Set only by ApplyQueryAttributes. If that never ran or its cast failed, the field keeps
        /// its earlier or default value.
        /// </summary>
        private Guid _checkpointInstanceUid;

        /// <summary>
        /// Sent back as RefreshData and set to true only after a successful cancel.
        /// </summary>
        public bool ShouldRefresh { get; set; }

        public AsyncRelayCommand CloseCommand { get; }

        /// <summary>
        /// The generated CancelationReason property is what Submit validates and sends as the note.
        /// </summary>
        [ObservableProperty] private string _cancelationReason;

        public CancelPendingChangesViewModel(IAlertsHelper alertsHelper,
            IMobileAuthHcmClient mobileAuthHcmClient,
            IAuthenticatedApimClient apimClient,
            IAppUtil appUtil,
            ILogger logger,
            IToast toastHelper,
            IActivityIndicator activityIndicator)
        {
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _apimClient = apimClient;
            _appUtil = appUtil;
            _logger = logger;
            _toastHelper = toastHelper;
            _activityIndicator = activityIndicator;
            _alertsHelper = alertsHelper;

            // The typed API client is built once per view model from the authenticated APIM
            // client.
            _employeeProfileApi = _apimClient.CreateService<IEmployeeProfile>();
            CloseCommand = new AsyncRelayCommand(GoBack);
        }

        private async Task GoBackAndRefresh()
        {
            // ShouldRefresh is always true here, because this method is only called after a
            // successful cancel.
            var navigationParameters = new Dictionary<string, object>
            {
                {"RefreshData", ShouldRefresh}
            };
            // Back past the pending changes to the page they were opened from (the profile), which reloads.
            await Shell.Current.GoToAsync("../..", navigationParameters);
        }

        [RelayCommand]
        public async Task Submit()
        {
            try
            {
                // The session is checked first, so an expired login goes to the login page before
                // any request is sent or the spinner is shown.
                if (!await _appUtil.HasValidSession())
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                // An empty or whitespace-only reason is rejected with a toast, and no request is
                // made.
                if (string.IsNullOrWhiteSpace(CancelationReason))
                {
                    _toastHelper.ShowToast(TextHelper.GetText("CancelationReasonPlaceholderText"), false);
                    return;
                }

                _activityIndicator.ShowActivityIndicator();

                var cancelReasonResult = new CancelReason
                {
                    Notes = CancelationReason
                };

                // The company id of the currently selected client is sent as a string, and the
                // reason travels as the CancelReason Notes.
                var cancelPendingResponse = await _employeeProfileApi.CancelPendingProcessFlowChanges(_appUtil.SelectedClient.CompanyId.ToString(), _checkpointInstanceUid, cancelReasonResult);

                // Only exactly 200 counts as success. Any other status, even 204, falls through to
                // the generic error alert.
                if (cancelPendingResponse.StatusCode == HttpStatusCode.OK)
                {
                    _toastHelper.ShowToast(TextHelper.GetText("CancelPendingSuccessMessage"), true);
                    _logger.TrackEvent("Tasks: Pending changes canceled");

                    ShouldRefresh = true;
                    await GoBackAndRefresh();
                }
                else
                {
                    // The spinner is hidden before the alert is awaited, so it does not stay over
                    // the dialog.
                    _activityIndicator.HideActivityIndicator();
                    await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
                }
            }
            catch (AppNetworkError)
            {
                // A network failure gets its own connection message and, unlike other exceptions,
                // is not reported to the logger.
                _activityIndicator.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"),
                    ResourceHelper.GetText("NoConnection"),ResourceHelper.GetText("Ok"));
            }
            catch (Exception ex)
            {
                // Any other failure is reported and then shown with the same generic alert as a
                // non-200 response.
                _logger.ReportException(ex);
                _activityIndicator.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
            }
            finally
            {
                // This runs on every path, including after the navigation that follows a success.
                _activityIndicator.HideActivityIndicator();
            }
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            try
            {
                // The cast throws if the InstanceId key is missing or does not hold a Guid. The
                // exception is reported and swallowed, leaving the id unchanged.
                _checkpointInstanceUid = (Guid)query["InstanceId"];
            }
            catch(Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
