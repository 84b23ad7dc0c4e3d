using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.ManageEmployees.Helpers;
using DralaVan.Modules.ManageEmployees.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.ManageEmployees.ViewModels
{
    /// <summary>
    /// The time card tab of ManageEmployee: the employee's pay period review (current and previous
    /// period), punch location restrictions, and the approval of the previous period's time card.
    /// The current period's missed punch requests, punch location restrictions and exceptions open
    /// their TimeCard pages.
    /// </summary>
    public partial class ManageEmployeeTimeCardViewModel : ObservableObject
    {
        private readonly ManageEmployeeViewModel _host;
        private readonly IManageEmployeeService _manageEmployeeService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;

        [ObservableProperty] private EmployeePayPeriodReviewDetails _timeCardPayPeriodDetails;
        [ObservableProperty] private PunchLocationData _punchLocationDetails;
        [ObservableProperty] private TimeCardApprovalResponse _timeCardApprovalPostDetailsData;
        [ObservableProperty] private string _pTOErrorCalloutText;
        [ObservableProperty] private bool _hasCreateBulkPunch;
        [ObservableProperty] private bool _hasAddHours;
        [ObservableProperty] private bool _hasAddPayItem;
        [ObservableProperty] private bool _canViewPayItemsCurrent;
        [ObservableProperty] private bool _hasCurrentPunchLocationData;
        [ObservableProperty] private bool _isMissedPunchRequestListCollapsed = true;
        [ObservableProperty] private bool _isPunchLocationRestrictionListCollapsed = true;
        [ObservableProperty] private bool _isCriticalListCollapsed = true;
        [ObservableProperty] private bool _isNonCriticalListCollapsed = true;

        public EmployeeInfo EmployeeInfo => _host.EmployeeInfo;

        public List<TimeCardApprovalData> TimeCardApprovalHistory => TimeCardPayPeriodDetails?.PreviousPayPeriod?.TimeCardApprovalHistory;

        public ICommand ToggleChevron { get; }

        public ManageEmployeeTimeCardViewModel(ManageEmployeeViewModel host, IManageEmployeeService manageEmployeeService, IAppUtil appUtil, ILogger logger)
        {
            _host = host;
            _manageEmployeeService = manageEmployeeService;
            _appUtil = appUtil;
            _logger = logger;
            ToggleChevron = new RelayCommand<string>(list =>
            {
                switch (list)
                {
                    case "MissedPunches": IsMissedPunchRequestListCollapsed = !IsMissedPunchRequestListCollapsed; break;
                    case "PunchLocations": IsPunchLocationRestrictionListCollapsed = !IsPunchLocationRestrictionListCollapsed; break;
                    case "Critical": IsCriticalListCollapsed = !IsCriticalListCollapsed; break;
                    case "NonCritical": IsNonCriticalListCollapsed = !IsNonCriticalListCollapsed; break;
                }
            });
        }

        partial void OnTimeCardPayPeriodDetailsChanged(EmployeePayPeriodReviewDetails value) => OnPropertyChanged(nameof(TimeCardApprovalHistory));

        public async Task LoadData()
        {
            try
            {
                var response = await _manageEmployeeService.GetTimeCardApprovalDetailsForEmployee(_appUtil.SelectedClient.ClientId, EmployeeInfo.EmployeeUid);
                TimeCardPayPeriodDetails = response.IsSuccessStatusCode ? await ServiceHelper<EmployeePayPeriodReviewDetails>.ReadResponse(response) : null;
                CanViewPayItemsCurrent = TimeCardPayPeriodDetails?.CurrentPayPeriod?.HasAnyPayItems == true;
                foreach (var approval in TimeCardApprovalHistory ?? new List<TimeCardApprovalData>())
                    approval.FormattedApprovalText = $"{TextHelper.GetText("ApprovedBy")} {approval.UserName} {approval.DateApprovedString}";

                var locations = await _manageEmployeeService.GetPunchLocationRestrictions(_appUtil.SelectedClient.ClientId, EmployeeInfo.EmployeeUid);
                PunchLocationDetails = locations.IsSuccessStatusCode ? await ServiceHelper<PunchLocationData>.ReadResponse(locations) : null;
                HasCurrentPunchLocationData = PunchLocationDetails?.CurrentPayPeriodPunchLocationDetail?.Any() == true;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// Approves the previous pay period's time card and shows who approved it.
        /// </summary>
        [RelayCommand]
        private async Task SubmitTimeCard()
        {
            var period = TimeCardPayPeriodDetails?.PreviousPayPeriod;
            if (period == null)
                return;
            try
            {
                var response = await _manageEmployeeService.PostTimeCardApproval(new TimeCardApprovalRequest
                {
                    ClientId = _appUtil.SelectedClient.ClientId,
                    EmployeeUid = EmployeeInfo.EmployeeUid,
                    StartDate = period.StartDate.ToString("yyyy-MM-dd"),
                    EndDate = period.EndDate.ToString("yyyy-MM-dd")
                });
                if (response.IsSuccessStatusCode)
                {
                    TimeCardApprovalPostDetailsData = await ServiceHelper<TimeCardApprovalResponse>.ReadResponse(response);
                    if (TimeCardApprovalPostDetailsData != null)
                    {
                        TimeCardApprovalPostDetailsData.FormattedApprovalText = $"{TextHelper.GetText("ApprovedBy")} {TimeCardApprovalPostDetailsData.UserName} {TimeCardApprovalPostDetailsData.DateApprovedString}";
                        TimeCardApprovalPostDetailsData.IsFormattedApprovedStringVisibile = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        [RelayCommand]
        private async Task ViewTimeCard(object payPeriod)
        {
            await Shell.Current.GoToAsync("ManageEmployeePayPeriod", new Dictionary<string, object> { { "Employee", EmployeeInfo } });
        }

        /// <summary>A missed punch request of the current period: the manager approves or denies it.</summary>
        [RelayCommand]
        private async Task HandleMissedPunch(PunchData punch)
        {
            var request = new MissedPunchRequestInfo { EmployeeUid = EmployeeInfo.EmployeeUid, FirstName = EmployeeInfo.FirstName, LastName = EmployeeInfo.LastName, ClientId = EmployeeInfo.ClientId, SelectedPunch = punch };
            await Shell.Current.GoToAsync("HandleMissedPunch", new Dictionary<string, object> { { "MissedPunchRequestInfo", request } });
        }

        /// <summary>A punch made outside the allowed location: the manager approves or deletes it.</summary>
        [RelayCommand]
        private async Task HandlePunchLocationRestriction(PunchLocationDetail punch)
        {
            var restriction = new PunchLocationRestrictionInfo
            {
                FirstName = EmployeeInfo.FirstName,
                LastName = EmployeeInfo.LastName,
                EmployeeUid = PunchLocationDetails.EmployeeUid,
                ClientId = PunchLocationDetails.ClientId,
                PunchId = punch.PunchId,
                PunchDateTime = punch.PunchDateTime,
                Note = punch.Note,
                NoteId = punch.NoteId,
                Latitude = punch.Latitude,
                Longitude = punch.Longitude
            };
            await Shell.Current.GoToAsync("HandlePunchLocationRestriction", new Dictionary<string, object> { { "PunchLocationRestrictionInfo", restriction } });
        }

        /// <summary>An exception of the current period, to acknowledge.</summary>
        [RelayCommand]
        private async Task AcknowledgeException(TimeCardExceptionOccurrence exception)
        {
            await Shell.Current.GoToAsync("AcknowledgeException", new Dictionary<string, object> { { "Exception", exception } });
        }

        [RelayCommand]
        private async Task CreateBulkPunch()
        {
            await Shell.Current.GoToAsync("BulkPunchByAllocation", new Dictionary<string, object> { { "Employee", EmployeeInfo } });
        }

        [RelayCommand]
        private async Task AddHours()
        {
            await Shell.Current.GoToAsync("ManageEmployeePayPeriod", new Dictionary<string, object> { { "Employee", EmployeeInfo } });
        }

        [RelayCommand]
        private async Task AddPayItem(object payPeriod)
        {
            await Shell.Current.GoToAsync("AddPayItem", new Dictionary<string, object> { { "Employee", EmployeeInfo } });
        }
    }
}
