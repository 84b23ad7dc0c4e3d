using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.ManageEmployees.Views;
using DralaVan.Shared.ManageEmployees.Models;
using DralaVan.Shared.Models.Pay;

namespace DralaVan.Modules.ManageEmployees.ViewModels
{
    /// <summary>
    /// The summary tab of ManageEmployee: the employee's profile, pay rates and the tiles that open
    /// the time card and time off tabs.
    /// </summary>
    public partial class ManageEmployeeSummaryViewModel : ObservableObject
    {
        private readonly ManageEmployeeViewModel _host;

        [ObservableProperty] private ManageEmployeeProfileModel _profile;
        [ObservableProperty] private decimal _currentPointBalance;
        [ObservableProperty] private bool _hasPayrates;
        [ObservableProperty] private ObservableCollection<Payrate> _myPayrates;

        public bool IsNavigating { get; set; }

        public string EmployeeName => Profile == null ? _host.EmployeeInfo?.EmployeeName : $"{Profile.Person?.FirstName} {Profile.Person?.LastName}";

        public ManageEmployeeSummaryViewModel(ManageEmployeeViewModel host)
        {
            _host = host;
        }

        partial void OnProfileChanged(ManageEmployeeProfileModel value) => OnPropertyChanged(nameof(EmployeeName));

        [RelayCommand]
        private void GoToTimeEntry() => _host.SelectedTab = ManageEmployeeViewModel.TimeCardTab;

        [RelayCommand]
        private void GoToTimeCards() => _host.SelectedTab = ManageEmployeeViewModel.TimeCardTab;

        [RelayCommand]
        private void GoToOvertimeHours() => _host.SelectedTab = ManageEmployeeViewModel.TimeCardTab;

        [RelayCommand]
        private void GoToAbsences() => _host.SelectedTab = ManageEmployeeViewModel.TimeOffTab;

        [RelayCommand]
        private void GoToUnpaidLeaves() => _host.SelectedTab = ManageEmployeeViewModel.TimeOffTab;

        [RelayCommand]
        private async Task GoToPayRateDetails()
        {
            if (MyPayrates == null || !MyPayrates.Any())
                return;
            var today = DateTime.Now.Date;
            var parameters = new Dictionary<string, object>
            {
                { "EmpInfo", Profile },
                { "MyPayrate", MyPayrates.ToList() },
                { "SelectedPayrate", MyPayrates.FirstOrDefault(x => x.effectiveStartDate.Date <= today && x.effectiveEndDate.Date >= today) ?? MyPayrates.First() }
            };
            await Shell.Current.GoToAsync(nameof(EmployeePayRateDetails), parameters);
        }
    }
}
