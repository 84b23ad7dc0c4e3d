using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The employee adds a punch (timedetail punches) or hours (hourentry) to a day of the time
    /// card ("Date"; "IsHours" picks hours; "Punch" is the day's punch being changed). The page
    /// makes this view model itself, so its services come from the app's provider.
    /// </summary>
    public partial class EmployeeAddEditPunchOrHoursViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil = ResolveServiceHelper.GetService<IAppUtil>();
        private readonly IAuthenticatedHcmClient _authenticatedHcmClient = ResolveServiceHelper.GetService<IAuthenticatedHcmClient>();
        private readonly IAlertsHelper _alertsHelper = ResolveServiceHelper.GetService<IAlertsHelper>();
        private readonly IToast _toastHelper = ResolveServiceHelper.GetService<IToast>();
        private readonly ILogger _logger = ResolveServiceHelper.GetService<ILogger>();

        public List<string> PunchTypes { get; } = new() { "In", "Out" };

        [ObservableProperty]
        private bool _isHours;

        [ObservableProperty]
        private DateTime _date = DateTime.Today;

        [ObservableProperty]
        private TimeSpan _time = DateTime.Now.TimeOfDay;

        [ObservableProperty]
        private string _punchType = "In";

        [ObservableProperty]
        private string _hours;

        [ObservableProperty]
        private string _note;

        [ObservableProperty]
        private ObservableCollection<LaborCategoryItemsForEmployee> _laborCodes = new();

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Date", out var date) && date is DateTime day)
                Date = day.Date;
            if (query.TryGetValue("IsHours", out var hours) && hours is bool isHours)
                IsHours = isHours;
            if (query.TryGetValue("Punch", out var value) && value is TimeCardDetails_Punch punch)
            {
                PunchType = punch.ValidInPunch ? "In" : "Out";
                Time = punch.PunchTime.TimeOfDay;
            }
        }

        [RelayCommand]
        private async Task OpenItemLookupView(LaborCategoryItemsForEmployee laborCategory)
        {
            if (laborCategory?.CategoryItems == null)
                return;
            var items = new ObservableCollection<LookupItem>(laborCategory.CategoryItems.Select(c => new LookupItem
            {
                Id = c.LaborCategoryItemId,
                DisplayName = c.LaborCodeName,
                ItemType = laborCategory.Category?.Name
            }));
            await Shell.Current.GoToAsync("ItemLookupView", new Dictionary<string, object>
            {
                { "CategoryName", laborCategory.Category?.Name },
                { "LookupItems", items }
            });
        }

        [RelayCommand]
        private async Task Save()
        {
            var clientId = _appUtil.SelectedClient.ClientId;
            var employeeUid = _appUtil.SelectedClient.EmployeeUid ?? 0;
            var start = Date.Date.Add(Time);
            try
            {
                HttpResponseMessage response;
                var service = _authenticatedHcmClient.CreateService<ITimePunchService>();
                if (IsHours)
                {
                    if (!decimal.TryParse(Hours, out var total) || total <= 0)
                    {
                        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("PayItemInvalidAmountError"), TextHelper.GetText("AlertOk"));
                        return;
                    }
                    response = await service.AddEmployeeHourEntry(clientId, employeeUid, new AddHourPayLoad
                    {
                        ClientId = clientId,
                        EmployeeUid = employeeUid,
                        StartDateTime = start,
                        EndDateTime = start.AddHours((double)total),
                        DisplayDate = Date,
                        Total = total,
                        Note = Note
                    });
                }
                else
                {
                    response = await service.AddEmployeePunch(new EmployeePunchesRequest
                    {
                        ClientId = clientId,
                        EmployeeUid = employeeUid,
                        EmployeePunches = new List<PunchData> { new PunchData { PunchTime = start, PunchType = PunchType, Note = new Note { NoteText = Note } } }
                    });
                }
                if (response.IsSuccessStatusCode)
                {
                    _toastHelper.ShowToast(TextHelper.GetText("PunchSuccess"), true);
                    await GoBackAndRefresh();
                }
                else
                {
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("AlertOk"));
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
