using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The manager's view of one missed punch request ("MissedPunchRequestInfo"): the employee,
    /// the requested punch and the day's punches; approve (ApproveMissedPunch) or deny
    /// (DenyMissedPunch) it.
    /// </summary>
    public partial class HandleMissedPunchViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        private readonly ILogger _logger;
        private readonly ManageTimeCardDetailsViewModel _day;

        [ObservableProperty]
        private MissedPunchRequestInfo _missedPunchRequestInfo;

        [ObservableProperty]
        private PunchData _punchData;

        [ObservableProperty]
        private ObservableCollection<PunchTimes> _punchTimes;

        [ObservableProperty]
        private string _displayPunchDate;

        [ObservableProperty]
        private string _displayPunchTime;

        [ObservableProperty]
        private string _notesFrom;

        [ObservableProperty]
        private string _punchDetails = TextHelper.GetText("PunchDetails");

        [ObservableProperty]
        private string _punchesFor;

        [ObservableProperty]
        private bool _hasTimeCardDetails;

        [ObservableProperty]
        private bool _showApproveMissedPunchButton;

        [ObservableProperty]
        private bool _showDeleteButton;

        public RefreshObject RefreshObj { get; } = new RefreshObject();

        public HandleMissedPunchViewModel(IAuthenticatedApimClient apimClient, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger, ManageTimeCardDetailsViewModel day)
        {
            _apimClient = apimClient;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _logger = logger;
            _day = day;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("MissedPunchRequestInfo", out var value) && value is MissedPunchRequestInfo info)
            {
                MissedPunchRequestInfo = info;
                PunchData = info.SelectedPunch;
                PunchTimes = info.DisplayPunches ?? new ObservableCollection<PunchTimes>();
                HasTimeCardDetails = PunchData != null;
                DisplayPunchDate = PunchData?.PunchTime?.ToString("dddd MMM dd, yyyy");
                DisplayPunchTime = PunchData?.PunchTime?.ToString("hh:mm tt");
                NotesFrom = $"{TextHelper.GetText("NotesFrom")} {info.EmployeeName}";
                PunchesFor = $"{TextHelper.GetText("PunchesFor")} {DisplayPunchDate}";
                ShowApproveMissedPunchButton = PunchData != null;
                ShowDeleteButton = PunchData != null;
                if (info.DisplayPunches == null && PunchData?.PunchTime != null)
                    _ = LoadDayPunches(info);
            }
        }

        /// <summary>Fills DisplayPunches with the punches of the request's day, read from that day's time card.</summary>
        private async Task LoadDayPunches(MissedPunchRequestInfo info)
        {
            _day.Date = PunchData.PunchTime.Value.Date;
            _day.EmployeeInfo = info;
            await _day.LoadData();
            PunchTimes = info.DisplayPunches = new ObservableCollection<PunchTimes>((_day.TimeCardDetails?.Punches ?? []).Select(p => new PunchTimes { InTime = p.InTime, OutTime = p.OutTime, ValidInPunch = p.ValidInPunch, ValidOutPunch = p.ValidOutPunch }));
        }

        [RelayCommand]
        private async Task ApproveMissedPunch() =>
            await Send(service => service.ApproveMissedPunch(PunchData), "MissedPunchApproved");

        [RelayCommand]
        private async Task DenyMissedPunch() =>
            await Send(service => service.DenyMissedPunch(PunchData), "MissedPunchDenied");

        private async Task Send(Func<ITimeCardService, Task<HttpResponseMessage>> call, string doneKey)
        {
            if (PunchData == null)
                return;
            await PunchReviewRequest.Send(call, doneKey, () => GoBackAndRefresh(), _apimClient, _toastHelper, _alertsHelper, _logger);
        }
    }
}
