using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The manager's bulk punch for an employee ("Employee") by allocation: the employee's labor
    /// categories (laborcategoriesanddepartments), each with its chosen labor code.
    /// </summary>
    public partial class BulkPunchByAllocationViewModel : ViewModelBase
    {
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
        private readonly ILogger _logger;

        [ObservableProperty]
        private EmployeeInfo _employeeInfo;

        [ObservableProperty]
        private ObservableCollection<LaborCategoryItemsForEmployee> _laborCodeCategory = new();

        public BulkPunchByAllocationViewModel(IAppUtil appUtil, IAuthenticatedHcmClient authenticatedHcmClient, ILogger logger)
        {
            _appUtil = appUtil;
            _authenticatedHcmClient = authenticatedHcmClient;
            _logger = logger;
        }

        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue("Employee", out var value) && value is EmployeeInfo employee)
            {
                EmployeeInfo = employee;
                _ = LoadData();
            }
        }

        public async Task LoadData()
        {
            try
            {
                var laborCodesAndDepts = await _authenticatedHcmClient.CreateService<ITimePunchService>()
                    .GetLaborCategoriesAndDeptsForEmployee(_appUtil.SelectedClient.ClientId, EmployeeInfo.EmployeeUid);
                LaborCodeCategory = new ObservableCollection<LaborCategoryItemsForEmployee>(laborCodesAndDepts?.LaborCategories ?? new List<LaborCategoryItemsForEmployee>());
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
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
    }
}
