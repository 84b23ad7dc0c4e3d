using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Enums;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The detailed punch (the dashboard's punch when the employee's punch profile asks for it):
    /// status, activity, department and note, sent through the punch helper (which adds the
    /// device's location). With meal attestation on, the attestation page makes the punch.
    /// </summary>
    public partial class DetailedPunchViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IPunchHelper _punchHelper;
        private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
        private readonly ILogger _logger;

        public List<PunchStatusType> PunchStatusTypes { get; } = PunchStatusType.StatusTypeObjs.ToList();

        public List<string> ActivityTypes { get; } = new() { PunchActivityTypes.Work, PunchActivityTypes.Meal, PunchActivityTypes.Break };

        [ObservableProperty]
        private PunchStatusType _selectedPunchStatusType = PunchStatusType.DefaultValue;

        [ObservableProperty]
        private string _selectedActivityType = PunchActivityTypes.Work;

        [ObservableProperty]
        private ObservableCollection<Department> _departments = new();

        [ObservableProperty]
        private int _selectedDepartmentIndex;

        [ObservableProperty]
        private string _note;

        public DetailedPunchViewModel(IAppUtil appUtil, IPunchHelper punchHelper, IAuthenticatedHcmClient authenticatedHcmClient, ILogger logger)
        {
            _appUtil = appUtil;
            _punchHelper = punchHelper;
            _authenticatedHcmClient = authenticatedHcmClient;
            _logger = logger;
        }

        /// <summary>Loads the employee's departments (index 0 is "none", the employee's home department).</summary>
        public async Task Initialize()
        {
            try
            {
                var laborCodesAndDepts = await _authenticatedHcmClient.CreateService<ITimePunchService>()
                    .GetLaborCategoriesAndDeptsForEmployee(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid ?? 0, true);
                var departments = laborCodesAndDepts?.Departments?.Select(d => new Department
                {
                    Uid = d.Uid,
                    Code = $"{d.Code}",
                    ClientId = d.ClientId,
                    Description = d.Description,
                    IsBaseDepartment = d.IsBaseDepartment
                }).ToList() ?? new List<Department>();
                departments.Insert(0, new Department { Description = "Select One" });
                Departments = new ObservableCollection<Department>(departments);
                SelectedDepartmentIndex = 0;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        /// <summary>The meal attestation page hands its answers back ("MealAttestationAnswers"): the punch is made with them.</summary>
        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("MealAttestationAnswers", out var value) && value is string answers)
                _ = SendPunch(answers);
        }

        [RelayCommand]
        private async Task Punch()
        {
            if (_appUtil.PunchInformation?.HasMealAttestation == true)
            {
                var department = SelectedDepartmentIndex > 0 ? Departments[SelectedDepartmentIndex].Uid : 0;
                await Shell.Current.GoToAsync("MealAttestation", new Dictionary<string, object> { { "IsDetailed", true }, { "DepartmentUid", department } });
                return;
            }
            await SendPunch("");
        }

        private async Task SendPunch(string mealAttestationAnswers)
        {
            try
            {
                _punchHelper.BuildDetailedPunch(SelectedPunchStatusType, SelectedActivityType, SelectedDepartmentIndex,
                    Departments.ElementAtOrDefault(SelectedDepartmentIndex), new WorkLocationResponse { Uid = -1 }, Note,
                    Array.Empty<LaborAssociation>(), mealAttestationAnswers);
                var punch = await _punchHelper.PerformPunch(false);
                if (punch != null && !_appUtil.PunchWasRestricted)
                    await Shell.Current.GoToAsync("//MainTabBar/Home");
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }
    }
}
