using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The manager's view of a punch made outside the allowed location
    /// ("PunchLocationRestrictionInfo"): where and when, the employee's note; approve the punch
    /// (approveunprocessedpunch) or delete it.
    /// </summary>
    public partial class HandlePunchLocationRestrictionViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        private readonly ILogger _logger;

        [ObservableProperty]
        private PunchLocationRestrictionInfo _punchLocationRestrictionInfo = new();

        [ObservableProperty]
        private string _displayPunchDate;

        [ObservableProperty]
        private string _displayPunchTime;

        [ObservableProperty]
        private string _notesFrom;

        [ObservableProperty]
        private bool _hasPunchLocationDetails;

        [ObservableProperty]
        private bool _showMap;

        public RefreshObject RefreshObj { get; } = new RefreshObject();

        public HandlePunchLocationRestrictionViewModel(IAuthenticatedApimClient apimClient, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger)
        {
            _apimClient = apimClient;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            _logger = logger;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("PunchLocationRestrictionInfo", out var value) && value is PunchLocationRestrictionInfo info)
                PunchLocationRestrictionInfo = info;
        }

        public void Initialize()
        {
            var info = PunchLocationRestrictionInfo;
            HasPunchLocationDetails = info?.PunchId != null;
            DisplayPunchDate = HasPunchLocationDetails ? info.FormattedPunchDateTime : string.Empty;
            DisplayPunchTime = HasPunchLocationDetails ? info.FormattedPunchTime : string.Empty;
            NotesFrom = HasPunchLocationDetails ? $"{TextHelper.GetText("NotesFrom")} {info.EmployeeName}" : string.Empty;
            RefreshObj.IsNoDataFound = !HasPunchLocationDetails;
        }

        [RelayCommand]
        private async Task ApprovePunchLocation()
        {
            var info = PunchLocationRestrictionInfo;
            if (info?.PunchId == null)
                return;
            await Send(service => service.ApprovePunchLocation(new ApprovePunchLocation
            {
                ClientId = info.ClientId,
                EmployeeUid = info.EmployeeUid,
                PunchId = info.PunchId,
                PunchTime = info.PunchDateTime
            }), "PunchLocationApproved");
        }

        [RelayCommand]
        private async Task DeletePunchLocation()
        {
            var info = PunchLocationRestrictionInfo;
            if (info?.PunchId == null)
                return;
            await Send(service => service.DeletePunchLocation(info.ClientId, info.EmployeeUid, info.PunchId.Value, info.PunchDateTime.ToString("yyyy-MM-dd")), "PunchLocationDeleted");
        }

        private async Task Send(Func<ITimeCardService, Task<HttpResponseMessage>> call, string doneKey)
        {
            await PunchReviewRequest.Send(call, doneKey, () => GoBackAndRefresh(), _apimClient, _toastHelper, _alertsHelper, _logger);
        }
    }
}
