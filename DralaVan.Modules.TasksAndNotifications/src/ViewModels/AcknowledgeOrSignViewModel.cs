/*
 * Loads the acknowledge-or-sign details for one employee task, then lets the user open the
 * document and acknowledge or sign it. Setting EmployeeTask, usually from the navigation query,
 * runs the generated OnEmployeeTaskChanged hook, which starts LoadTaskDetails. That load fills
 * TaskDetails and AcknowledgeOrSign and picks the header, disclosure and button texts.
 * ShowDocument and SignDocument read AcknowledgeOrSign and the selected client from IAppUtil, so
 * they depend on a load that succeeded. RefreshObj holds the retry and no-data flags, and
 * RetryCommand resets them before loading again.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.TasksAndNotifications.Helpers;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Modules.TasksAndNotifications.Services;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TasksAndNotifications;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.ViewModels;

[QueryProperty(nameof(EmployeeTask), "EmployeeTask")]
public partial class AcknowledgeOrSignViewModel : ViewModelBase, ITapLock, IQueryAttributable
{
    /// <summary>
    /// After a failed load, DataRefresh is set to true and IsNoRecordsTextVisible to false;
    /// RetryCommand sets them back to the constructor's values.
    /// </summary>
    [ObservableProperty]
    RefreshObject _refreshObj;

    /// <summary>
    /// Assigning a different task starts a new load through OnEmployeeTaskChanged.
    /// </summary>
    [ObservableProperty]
    EmployeeTask _employeeTask;

    [ObservableProperty]
    TaskDetails _taskDetails;

    [ObservableProperty]
    AcknowledgeOrSign _acknowledgeOrSign;

    /// <summary>
    /// Set to false at the start of every load and to true only when the response carries non-null
    /// AcknowledgeOrSignDetails.
    /// </summary>
    [ObservableProperty]
    bool _hasTaskDetails;

    [ObservableProperty]
    string _disclosureText;

    [ObservableProperty]
    string _documentActionText;

    [ObservableProperty]
    string _actionButtonText;

    [ObservableProperty]
    bool _isChecked;

    /// <summary>
    /// Sent as the request's Signature only when the document is not acknowledge-only; otherwise
    /// null is sent.
    /// </summary>
    [ObservableProperty]
    string _signatureText;

    readonly Microsoft.Maui.ApplicationModel.IBrowser _browser;

    readonly IActivityIndicator _activityIndicator;

    readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    readonly IAppUtil _appUtil;
    readonly IAppConfiguration _appConfig;
    readonly IAlertsHelper _alertsHelper;
    readonly IToast _toastHelper;
    readonly ILogger _logger;

    readonly ITasksAndNotifications _tasksAndNotificationsApi;

    public TapLockVars TapLockVars { get; set; }

    public ICommand RetryCommand { get; set; }
    public ICommand GotoZallariaWebCommand { get; set; }
    public ICommand AcknowledgeOrSignDocumentCommand { get; set; }
    public ICommand OpenDocumentCommand { get; set; }
    public ICommand CheckBoxTappedCommand { get; set; }

    public AcknowledgeOrSignViewModel(
        Microsoft.Maui.ApplicationModel.IBrowser browser,
        IActivityIndicator activityIndicator,
        IMobileAuthHcmClient mobileAuthHcmClient,
        IAppUtil appUtil,
        IAppConfiguration appConfig,
        IAlertsHelper alertsHelper,
        IToast toastHelper,
        ILogger logger)
    {
        _browser = browser;
        _activityIndicator = activityIndicator;

        _mobileAuthHcmClient = mobileAuthHcmClient;
        _appUtil = appUtil;
        _appConfig = appConfig;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _logger = logger;

        // Starting state: no retry requested and the no-records text shown until a load finds
        // details.
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };

        // Created once per view model; both the details load and the acknowledge call go through
        // this service.
        _tasksAndNotificationsApi = _mobileAuthHcmClient.CreateService<ITasksAndNotifications>();

        GotoZallariaWebCommand = new Command(async () =>
        {
            // Opens the task's EventUrl in the system browser, so EmployeeTask must already be
            // set.
            await Microsoft.Maui.ApplicationModel.BrowserExtensions.OpenAsync(_browser, EmployeeTask.EventUrl);
        });

        RetryCommand = new Command(async () =>
       {
           // Restores the constructor's flag values before reloading; LoadTaskDetails is async
           // void, so this command returns without waiting for it.
           RefreshObj.IsNoRecordsTextVisible = true;
           RefreshObj.DataRefresh = false;
           LoadTaskDetails();
       });

        OpenDocumentCommand = new Command(ShowDocument);
        AcknowledgeOrSignDocumentCommand = new Command(SignDocument);
        CheckBoxTappedCommand = new Command(() => IsChecked = !IsChecked);
    }

    /// <summary>
    /// The toolkit calls this after the EmployeeTask property has changed, so assigning the same
    /// instance again does not reload.
    /// </summary>
    partial void OnEmployeeTaskChanged(EmployeeTask value)
    {
        LoadTaskDetails();
    }

    /// <summary>
    /// Every failure is handled inside this method, because an async void method cannot pass
    /// exceptions to a caller; overlapping loads are not guarded, and the last one to finish sets
    /// the state.
    /// </summary>
    async void LoadTaskDetails()
    {
        try
        {
            HasTaskDetails = false;
            // When EventId is 65 the task is keyed by CorrelationId, otherwise by Id, and
            // SignDocument makes the same choice. A null EmployeeUid throws at .Value, and the
            // general catch below handles it.
            var taskDetailsResponse = await _tasksAndNotificationsApi.GetTaskDetailsWithEventID(
                _appUtil.SelectedClient.CompanyId,
                _appUtil.SelectedClient.ClientId,
                _appUtil.SelectedClient.EmployeeUid.Value,
                EmployeeTask.EventId == 65 ? EmployeeTask.CorrelationId : EmployeeTask.Id,
                EmployeeTask.TaskType,
                EmployeeTask.EventId);

            // Only status 200 counts as success; any other status, such as 404, takes the else
            // branch.
            if (taskDetailsResponse.StatusCode == HttpStatusCode.OK)
            {
                TaskDetails = await ServiceHelper<TaskDetails>.ReadResponse(taskDetailsResponse);

                // This pattern matches only when TaskDetails is non-null and its
                // AcknowledgeOrSignDetails is also non-null.
                if (TaskDetails is { AcknowledgeOrSignDetails: not null })
                {
                    RefreshObj.IsNoRecordsTextVisible = false;
                    AcknowledgeOrSign = TaskDetails.AcknowledgeOrSignDetails;
                    // AcknowledgeOnly picks the acknowledgement wording for all three texts; when
                    // it is false, the signature wording is used.
                    DocumentActionText = TextHelper.GetText(AcknowledgeOrSign.AcknowledgeOnly ? "DocumentAcknowledgement" : "DocumentSignature");
                    DisclosureText = TextHelper.GetText(AcknowledgeOrSign.AcknowledgeOnly ? "DocAckDisclosure" : "DocSignDisclosure");
                    ActionButtonText = TextHelper.GetText(AcknowledgeOrSign.AcknowledgeOnly ? "AckDocument" : "SignDocument");
                    HasTaskDetails = true;
                }
                else
                {
                    // A 200 response with no details sets IsNoDataFound rather than DataRefresh,
                    // and the no-records flag stays as it was.
                    HasTaskDetails = false;
                    RefreshObj.IsNoDataFound = true;
                }
            }
            else
            {
                // For a status other than 200, old details are cleared and DataRefresh is set so
                // the retry path can be offered.
                HasTaskDetails = false;
                TaskDetails = null;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
        }
        catch (AppNetworkError)
        {
            // A network error only shows an alert; the refresh flags and any earlier details are
            // left as they were.
            await _alertsHelper.DisplayAlertAsync(
                               ResourceHelper.GetText("ConnectionFailed"),
                               ResourceHelper.GetText("NoConnection"),
                               ResourceHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            // Any other error is logged and sets the same flags as a status other than 200, but
            // TaskDetails is not cleared.
            _logger.ReportException(ex);
            HasTaskDetails = false;
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }
    }

    async void ShowDocument()
    {
        // Passes the document URL, its id, a fixed display name and the HCM client to the
        // DocumentPdf route, which needs AcknowledgeOrSign from an earlier load.
        var documentUrl = BuildDocumentUrl();
        Dictionary<string, object> url = new Dictionary<string, object> {
            { "documentId", $"{AcknowledgeOrSign.PerformDocumentId}" },
            { "documentUrl", documentUrl },
            { "documentName", "Document" },
            { "serviceClient", ServiceClients.HcmClient }
        };

        await Shell.Current.GoToAsync("DocumentPdf", url);
    }

    string BuildDocumentUrl()
    {
        // Internal users are sent to InternalBaseUrl; everyone else goes to BaseUrl.
        var baseUrl = _appUtil.IsInternalUser
            ? _appConfig.InternalBaseUrl
            : _appConfig.BaseUrl;

        // For example, base B, ClientId 7, PerformDocumentId 42 and IsFileStoreDocument true give
        // B/mobilehrservice/api/v1/clients/7/employees/{uid}/documentId/42?isInFileStore=True,
        // since a bool is written as True or False.
        return $"{baseUrl}/mobilehrservice/api/v1/clients/{_appUtil.SelectedClient.ClientId}/employees/{_appUtil.SelectedClient.EmployeeUid}/documentId/{AcknowledgeOrSign.PerformDocumentId}?isInFileStore={AcknowledgeOrSign.IsFileStoreDocument}";

    }

    async void SignDocument()
    {
        try
        {
            // Each branch below hides the indicator itself, and the finally block hides it again
            // after every path.
            _activityIndicator?.ShowActivityIndicator();

            // Uses the same task-key rule as the load, but documentId comes from DocumentId,
            // whereas the viewer uses PerformDocumentId.
            var acknowledgeDocumentModel = new AcknowledgeDocumentRequestModel
            {
                companyId = _appUtil.SelectedClient.CompanyId,
                clientId = _appUtil.SelectedClient.ClientId,
                employeeUid = _appUtil.SelectedClient.EmployeeUid.Value,
                taskGuid = EmployeeTask.EventId == 65 ? EmployeeTask.CorrelationId : EmployeeTask.Id,
                taskType = EmployeeTask.TaskType,
                Signature = !AcknowledgeOrSign.AcknowledgeOnly ? SignatureText : null,
                documentId = TaskDetails.AcknowledgeOrSignDetails.DocumentId.ToString(),
                eventId = EmployeeTask.EventId


            };
            var response = await _tasksAndNotificationsApi.AcknowledgeDocument(acknowledgeDocumentModel);

            // On status 200 the user sees a toast, the success is tracked, and the page navigates
            // back with RefreshTasks set to true for the previous page.
            if (response.StatusCode == HttpStatusCode.OK)
            {

                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("MarkCompletedSuccess"), true, true);
                _logger.TrackEvent($"Tasks: Acknowledge or Signed Task Success");
                Dictionary<string, object> url = new Dictionary<string, object>
                {
                    { "RefreshTasks", true }
                };

                await Shell.Current.GoToAsync("..", url);
            }
            else
            {
                // For any other status the user stays on this page and sees an error alert, and
                // the failure is tracked.
                _activityIndicator?.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(
                                   ResourceHelper.GetText("Error"),
                                   TextHelper.GetText("TaskCompletionError"),
                                   ResourceHelper.GetText("Ok"));

                _logger.TrackEvent($"Tasks: Completing AcknowledgeOrSign Task Failure");
            }
        }
        catch (AppNetworkError networkError)
        {
            // A network error is logged, and the user sees the same connection alert that the load
            // shows.
            _logger.ReportException(networkError);
            _activityIndicator?.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsync(
                               ResourceHelper.GetText("ConnectionFailed"),
                               ResourceHelper.GetText("NoConnection"),
                               ResourceHelper.GetText("Ok"));
            _logger.TrackEvent($"Tasks: Network error completing a task");


        }
        catch (Exception ex)
        {
            // Any other exception is logged and reported with a generic error alert.
            _logger.ReportException(ex);
            _activityIndicator?.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsync(
                               ResourceHelper.GetText("Error"),
                               ResourceHelper.GetText("UnknownError"),
                               ResourceHelper.GetText("Ok"));
            _logger.TrackEvent($"Tasks: Unknown error completing a task");
        }
        finally
        {
            // This also runs when an alert call in a catch block throws, so the indicator is
            // hidden in that case too.
            _activityIndicator?.HideActivityIndicator();
        }

    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The indexer throws if the key is missing, and as gives null when the value is not an
        // EmployeeTask; a null then reaches LoadTaskDetails, whose general catch handles it.
        EmployeeTask = query["EmployeeTask"] as EmployeeTask;
    }
}
