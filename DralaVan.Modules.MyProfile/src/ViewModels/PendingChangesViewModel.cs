using System.Collections.ObjectModel;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ProcessflowWorkflow;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Services;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.MyProfile.ViewModels;

/// <summary>
/// The pending changes of one profile section. The query names the section with the workflow
/// instance it waits on ("PersonalInfo", "PersonalContactInfo", "WorkContactInfo" or "Skills" =
/// Guid) and "IsLegacyWorkflow": a legacy checkpoint is canceled here, a process flow on the
/// CancelPendingChanges page with a reason.
/// </summary>
public partial class PendingChangesViewModel : ViewModelBase
{
    private static readonly string[] Sections = { "PersonalInfo", "PersonalContactInfo", "WorkContactInfo", "Skills" };

    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toastHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IEmployeeProfile _employeeProfileApi;
    private readonly IProcessflowWorkflowService _processflowApi;
    private Guid _checkpointInstanceUid;
    private bool _isLegacyWorkflow;

    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private bool _hasMyData;
    [ObservableProperty] private string _initiatedBy;
    [ObservableProperty] private string _initiatedOn;
    [ObservableProperty] private ObservableCollection<CheckpointPendingData> _pendingData;
    [ObservableProperty] private ObservableCollection<object> _feed;
    [ObservableProperty] private CheckpointState _workflowInstanceFeedData;

    public PendingChangesViewModel(IAuthenticatedApimClient apimClient, IAppUtil appUtil, ILogger logger,
        IAlertsHelper alertsHelper, IToast toastHelper, IActivityIndicator activityIndicator)
    {
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _activityIndicator = activityIndicator;
        _employeeProfileApi = apimClient.CreateService<IEmployeeProfile>();
        _processflowApi = apimClient.CreateService<IProcessflowWorkflowService>();
        RefreshObj = new RefreshObject { DataRefresh = true };
        PendingData = new ObservableCollection<CheckpointPendingData>();
        Feed = new ObservableCollection<object>();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        var section = Sections.FirstOrDefault(query.ContainsKey);
        if (section == null)
            return;
        _checkpointInstanceUid = query[section] is Guid uid ? uid : Guid.Empty;
        _isLegacyWorkflow = query.TryGetValue("IsLegacyWorkflow", out var legacy) && legacy is true;
        _ = LoadPendingChanges();
    }

    public async Task LoadPendingChanges()
    {
        try
        {
            IsBusy = true;
            RefreshObj.DataRefresh = true;
            var response = await _employeeProfileApi.GetPendingPersonChanges(_checkpointInstanceUid);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                HasMyData = false;
                RefreshObj.IsNoDataFound = true;
                return;
            }
            var state = JsonConvert.DeserializeObject<PendingCheckpointState>(await response.Content.ReadAsStringAsync());
            WorkflowInstanceFeedData = state;
            InitiatedBy = state?.InitiatedBy;
            InitiatedOn = state?.InitiatedOn?.ToString("MMM dd, yyyy");
            // Masked values (SSN and the like) show their friendly form.
            PendingData = new ObservableCollection<CheckpointPendingData>((state?.PendingData ?? new List<CheckpointPendingData>())
                .OrderBy(d => d.Index)
                .Select(d => new CheckpointPendingData
                {
                    FriendlyName = d.FriendlyName,
                    OldValue = d.FriendlyOldValue ?? d.OldValue,
                    NewValue = d.FriendlyNewValue ?? d.NewValue,
                    Index = d.Index
                }));
            HasMyData = PendingData.Count > 0;
            RefreshObj.IsNoDataFound = !HasMyData;

            // The workflow feed (who did what to the change) rows under the changes.
            var feedResponse = await _processflowApi.GetActivityFeeds(_appUtil.SelectedClient.CompanyId, _checkpointInstanceUid);
            if (feedResponse.StatusCode == HttpStatusCode.OK)
                Feed = new ObservableCollection<object>((await ServiceHelper<WorkflowInstanceFeedData>.ReadResponse(feedResponse))?.Feed ?? new());
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasMyData = false;
            RefreshObj.IsNoDataFound = true;
        }
        finally
        {
            RefreshObj.DataRefresh = false;
            IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task CancelChanges()
    {
        if (!_isLegacyWorkflow)
        {
            await Shell.Current.GoToAsync("CancelPendingChanges", new Dictionary<string, object> { { "InstanceId", _checkpointInstanceUid } });
            return;
        }
        await ProfileChangeHelper.SendAsync(async () => (await _employeeProfileApi.CancelPendingChanges(_checkpointInstanceUid)).StatusCode == HttpStatusCode.OK,
            "CancelPendingSuccessMessage", () => GoBackAndRefresh(), _activityIndicator, _toastHelper, _alertsHelper, _logger);
    }
}
