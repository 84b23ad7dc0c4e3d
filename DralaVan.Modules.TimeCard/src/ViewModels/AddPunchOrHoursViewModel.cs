using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// What to add to the time card of a day ("Date"): a punch or hours, or punches and hours for
    /// several days at once.
    /// </summary>
    public partial class AddPunchOrHoursViewModel : ViewModelBase
    {
        [ObservableProperty]
        private DateTime _date = DateTime.Today;

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Date", out var date) && date is DateTime day)
                Date = day.Date;
        }

        [RelayCommand]
        private async Task AddPunch() =>
            await Shell.Current.GoToAsync("EmployeeAddEditPunchOrHours", new Dictionary<string, object> { { "Date", Date }, { "IsHours", false } });

        [RelayCommand]
        private async Task AddHours() =>
            await Shell.Current.GoToAsync("EmployeeAddEditPunchOrHours", new Dictionary<string, object> { { "Date", Date }, { "IsHours", true } });

        [RelayCommand]
        private async Task AddBulkHours() => await Shell.Current.GoToAsync("CreateBulkHours");

        [RelayCommand]
        private async Task AddBulkPunches() => await Shell.Current.GoToAsync("BulkPunchMultipleDates");

        [RelayCommand]
        private async Task AddUniqueBulkPunches() => await Shell.Current.GoToAsync("CreateUniqueBulkPunches");
    }
}
