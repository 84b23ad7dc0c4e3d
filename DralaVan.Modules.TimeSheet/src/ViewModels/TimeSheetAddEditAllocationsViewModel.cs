using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.TimeCard.Models;
using TextHelper = DralaVan.Modules.TimeSheet.Helpers.TextHelper;

namespace DralaVan.Modules.TimeSheet.ViewModels;

/// <summary>
/// Adds an allocation (a department and one item per labor category) to the time sheet, or edits
/// the one TimeSheetDetails passed by "selectedGroupId". Departments and items are picked through
/// ItemLookupView, which hands the choice back as "SelectedLookupItem".
/// </summary>
[QueryProperty(nameof(IsAddMode), "isAddMode")]
[QueryProperty(nameof(SelectedGroupId), "selectedGroupId")]
[QueryProperty(nameof(SelectedGroupIdHours), "selectedGroupIdHours")]
[QueryProperty(nameof(SelectedGroupIdOtherHours), "selectedGroupIdOtherHours")]
[QueryProperty(nameof(PayPeriodData), "payPeriodData")]
[QueryProperty(nameof(TimeSheetCurrentAllocations), "timeSheetCurrentAllocations")]
[QueryProperty(nameof(SelectedLookupItem), "SelectedLookupItem")]
public partial class TimeSheetAddEditAllocationsViewModel : ViewModelBase, ITapLock
{
    private readonly IAppUtil _appUtil;
    private readonly IAlertsHelper _alertsHelper;
    private readonly ILogger _logger;
    private readonly ITimeSheet _timeSheetApi;

    public TapLockVars TapLockVars { get; set; }

    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private bool _isAddMode;
    [ObservableProperty] private bool _hasAllocationsData;
    [ObservableProperty] private string _pageTitle;
    [ObservableProperty] private string _editWarning;
    [ObservableProperty] private string _editAllocationsButtonText;
    [ObservableProperty] private PayrollDepartment _selectedDepartment;
    [ObservableProperty] private List<LaborCategoryItemsForEmployee> _laborCategoryDetails;
    [ObservableProperty] private bool _hasLaborCategoryDetails;

    public string SelectedGroupId { get; set; }
    public double SelectedGroupIdHours { get; set; }
    public double SelectedGroupIdOtherHours { get; set; }
    public TimeSheetDailyDetail PayPeriodData { get; set; }
    public TimeSheetDailyAllocations TimeSheetCurrentAllocations { get; set; }
    public LookupItem SelectedLookupItem { get; set; }

    private List<PayrollDepartment> _departments;

    public TimeSheetAddEditAllocationsViewModel(IAppUtil appUtil, IAlertsHelper alertsHelper, IMobileAuthHcmClient mobileAuthHcmClient, ILogger logger)
    {
        _appUtil = appUtil;
        _alertsHelper = alertsHelper;
        _logger = logger;
        _timeSheetApi = mobileAuthHcmClient.CreateService<ITimeSheet>();
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    }

    /// <summary>
    /// First appearance loads the departments and labor categories; coming back from the lookup
    /// applies the item picked there.
    /// </summary>
    public async Task OnAppearing()
    {
        if (SelectedLookupItem != null)
        {
            ApplyLookupItem(SelectedLookupItem);
            SelectedLookupItem = null;
            return;
        }

        if (_departments == null)
            await LoadData();
    }

    private async Task LoadData()
    {
        PageTitle = TextHelper.GetText(IsAddMode ? "AddAllocation" : "EditAllocation");
        EditAllocationsButtonText = TextHelper.GetText(IsAddMode ? "CreateAllocation" : "SaveAllocation");
        EditWarning = string.Format(TextHelper.GetText("EditAllocationWarning"), string.Format("{0:#0.00}", SelectedGroupIdHours));

        try
        {
            var result = await _timeSheetApi.GetLaborCategoriesAndDepartments(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value);
            _departments = result?.Departments ?? new List<PayrollDepartment>();
            var categories = result?.LaborCategories ?? new List<LaborCategoryItemsForEmployee>();

            // Edit mode starts from the allocation's own department and items; add mode from the
            // base department and each category's default item.
            var allocation = TimeSheetCurrentAllocations?.AllocationDetails?.FirstOrDefault(a => a.GroupId == SelectedGroupId);
            if (!IsAddMode && allocation != null)
            {
                SelectedDepartment = _departments.FirstOrDefault(d => d.Uid == allocation.DepartmentUid);
                foreach (var category in categories)
                {
                    category.SelectedCategory = category.CategoryItems?.FirstOrDefault(i => allocation.TimeAllocationLaborCategory.Any(l => l.LaborCategoryItemId == i.LaborCategoryItemId));
                }
            }
            else
            {
                SelectedDepartment = _departments.FirstOrDefault(d => d.IsBaseDepartment);
                foreach (var category in categories)
                {
                    category.SelectedCategory = category.CategoryItems?.FirstOrDefault(i => i.LaborCategoryItemId == category.DefaultLaborCategoryItemId);
                }
            }

            LaborCategoryDetails = categories;
            HasLaborCategoryDetails = categories.Any();
            HasAllocationsData = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasAllocationsData = false;
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
        }
    }

    [RelayCommand]
    private async Task OpenItemLookupView(object args)
    {
        try
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            if (!this.AcquireTapLock())
                return;

            // A labor category row passes its category; the department row passes the selected
            // department, which is null until one is chosen.
            string lookupName;
            if (args is LaborCategoryItemsForEmployee category)
            {
                lookupName = category.Category?.Name;
                _appUtil.LookupItems = (category.CategoryItems ?? new List<CategoryItem>()).Select(i => new LookupItem
                {
                    Id = i.LaborCategoryItemId,
                    Code = i.LaborCode,
                    Description = i.LaborCodeName,
                    CategoryId = category.Category?.Id,
                    DisplayName = i.LaborCodeName,
                    ItemType = typeof(CategoryItem).Name,
                    IsSelected = i == category.SelectedCategory,
                }).ToList();
            }
            else
            {
                lookupName = TextHelper.GetText("Department");
                _appUtil.LookupItems = (_departments ?? new List<PayrollDepartment>()).Select(d => new LookupItem
                {
                    Id = d.Uid.ToString(),
                    Code = d.Code.ToString(),
                    Description = d.Description,
                    DisplayName = d.CodeAndDescription ?? d.Description,
                    ItemType = typeof(PayrollDepartment).Name,
                    IsSelected = d == SelectedDepartment,
                }).ToList();
            }

            await Shell.Current.GoToAsync("ItemLookupView", new Dictionary<string, object> { { "CategoryName", lookupName } });
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private void ApplyLookupItem(LookupItem item)
    {
        if (item.ItemType == typeof(PayrollDepartment).Name)
        {
            SelectedDepartment = _departments?.FirstOrDefault(d => d.Uid.ToString() == item.Id);
        }
        else if (item.ItemType == typeof(CategoryItem).Name)
        {
            var category = LaborCategoryDetails?.FirstOrDefault(c => c.Category?.Id == item.CategoryId);
            if (category != null)
                category.SelectedCategory = category.CategoryItems.FirstOrDefault(i => i.LaborCategoryItemId == item.Id);
        }
    }

    [RelayCommand]
    private async Task CreateAllocation()
    {
        if (!await _appUtil.HasValidSession())
        {
            await _appUtil.ShowLoginPage();
            return;
        }

        // The department and every labor category are marked required on the screen.
        if (SelectedDepartment == null || (LaborCategoryDetails?.Any(c => c.SelectedCategory == null) ?? false))
        {
            await _alertsHelper.DisplayAlertAsync(PageTitle, TextHelper.GetText("AllocationRequiredFields"), TextHelper.GetText("AlertOk"));
            return;
        }

        var categories = LaborCategoryDetails ?? new List<LaborCategoryItemsForEmployee>();
        var request = new TimeAllocation
        {
            ClientId = _appUtil.SelectedClient.ClientId,
            EmployeeUid = _appUtil.SelectedClient.EmployeeUid.ToString(),
            DepartmentUid = SelectedDepartment.Uid.ToString(),
            DepartmentName = SelectedDepartment.Description,
            JobCategoryItemIds = categories.Select(c => c.SelectedCategory.LaborCategoryItemId).ToList(),
            TimeAllocationLaborCategory = categories.Select(c => new TimeAllocationLaborCategory
            {
                LaborCategoryId = c.Category?.Id,
                LaborCategoryItemId = c.SelectedCategory.LaborCategoryItemId,
                ClientId = _appUtil.SelectedClient.ClientId,
                EmployeeUid = _appUtil.SelectedClient.EmployeeUid ?? 0,
                Name = c.SelectedCategory.LaborCodeName,
                LaborCode = c.SelectedCategory.LaborCode,
            }).ToList(),
            StartDateTime = PayPeriodData?.PayPeriodStartDate.ToString("yyyy-MM-dd"),
            EndDateTime = PayPeriodData?.PayPeriodEndDate.ToString("yyyy-MM-dd"),
            GroupId = IsAddMode ? null : SelectedGroupId,
            PayPeriodTotalHours = SelectedGroupIdHours,
        };

        try
        {
            if (IsAddMode)
                await _timeSheetApi.AddAllocation(request);
            else
                await _timeSheetApi.EditAllocation(request);

            _appUtil.RefreshTimeSheet = true;
            // TimeSheetDetails reloads its day on RefreshData and skips its full first-load.
            await GoBackAndRefresh(new Dictionary<string, object> { { "RefreshData", true }, { DoNotRefreshOnBackNavigationKey, true } });
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }
}
