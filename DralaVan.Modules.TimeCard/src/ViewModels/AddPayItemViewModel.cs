/*
 * Drives a page that records one pay amount for an employee on the current day, either for the
 * signed-in user or for an employee passed in as the "Employee" query parameter. Initialize loads
 * labor categories with departments, earning codes and, when a feature flag allows, work
 * locations, and fills pickers that each start on a placeholder or default entry. Picking a
 * department, earning code, labor code or work location opens a shared lookup page through
 * OpenItemLookupView. The chosen LookupItem comes back as a query property, and OnNavigatedTo
 * applies it to the matching list and its IsSelected flags. Submit checks the amount and labor
 * code choices, builds a PayItemRequest from the current selections, posts it, and on success
 * shows a toast and goes back.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.ViewModels;

[QueryProperty(nameof(SelectedLookupItem), nameof(SelectedLookupItem))]
[QueryProperty(nameof(LookupItems), nameof(LookupItems))]
[QueryProperty(nameof(EmployeeInfo), "Employee")]
public partial class AddPayItemViewModel : ViewModelBase, ITapLock
{
    /// <summary>
    /// Set true only after InitializeData finishes; HandleError sets it back to false.
    /// </summary>
    [ObservableProperty]
    private bool _hasData;

    /// <summary>
    /// Upper bound shown in the note counter. Only the counter text uses it; nothing here trims the
    /// note.
    /// </summary>
    private readonly int MaxNoteLength = 300;
    private readonly IAuthenticatedHcmClient _authenticatedHcmClient;
    private readonly IAuthenticatedApimClient _mobileAuthApimClient;
    private readonly IAppUtil _appUtil;
    private readonly IAppSettings _appSettings;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] 
    private EmployeeInfo _employeeInfo;
    /// <summary>
    /// Feature flag name passed to GetWorkLocationFeatureFlag. When the flag is off, the work
    /// location list holds only the home entry.
    /// </summary>
    public const string WorkLocation_FeatureFlag_Name = "workLocation";
    /// <summary>
    /// Label of the placeholder work location that InitializeWorkLocation puts at index 0, with Id
    /// "-1" and Uid -1.
    /// </summary>
    public const string Employee_Home_WorkLocation = "Your Home Work Location";
    /// <summary>
    /// Comes from the HCM client and supplies labor categories and departments.
    /// </summary>
    private ITimePunchService _timePunchService;
    /// <summary>
    /// Comes from the APIM client and handles earning codes, work locations, the feature flag and
    /// saving the pay item.
    /// </summary>
    private ITimeCardService _payItemService;

    [ObservableProperty] 
    private bool _hasDepartments;

    [ObservableProperty] 
    private string _employeeName;

    [ObservableProperty]
    private string _note;

    [ObservableProperty]
    private string _amount;

    [ObservableProperty]
    private string _noteCharactersLeft;

    [ObservableProperty]
    private int _selectedDepartmentIndex;

    [ObservableProperty]
    private int _selectedEarningCodeIndex;

    [ObservableProperty]
    private List<LaborOtherPayAssociation> _associations = new();

    /// <summary>
    /// Maps each labor category to the item chosen for it. It is filled from defaults in
    /// InitializeLaborCategories and updated from lookups in OnNavigatedTo. ShouldSelectLaborCodes
    /// checks it, and BuildLaborAssociations turns it into the request list.
    /// </summary>
    [ObservableProperty]
    private Dictionary<LaborCategoryItemsForEmployee, CategoryItem> _laborCodeSelections;

    [ObservableProperty]
    private ObservableCollection<LaborCategoryItemsForEmployee> _laborCategoryDetails;

    [ObservableProperty]
    private string _selectedDay;

    /// <summary>The day SelectedDay shows; the request sends it as yyyy-MM-dd.</summary>
    private DateTime _payItemDay;

    /// <summary>
    /// Department descriptions in the same order as SourceDepartments, so one index selects the
    /// same department in both lists.
    /// </summary>
    [ObservableProperty]
    private List<string> _departments;

    [ObservableProperty]
    private List<Department> _sourceDepartments;

    /// <summary>
    /// Null until GetWorkLocations fills it. InitializeWorkLocation then makes sure it exists and
    /// starts with the home entry.
    /// </summary>
    [ObservableProperty]
    private List<WorkLocationResponse> _workLocationList;

    [ObservableProperty]
    private bool _isWorkLocationEnabled;

    [ObservableProperty]
    private List<CategoryItem> _categoryItems;

    [ObservableProperty] 
    private Department _selectedDepartment;

    [ObservableProperty] 
    private WorkLocationResponse _selectedWorkLocation;

    [ObservableProperty] 
    private int _selectedWorkLocationIndex;

    [ObservableProperty] 
    private ClientEarningCode _selectedEarningCode;

    [ObservableProperty] 
    private bool _hasLaborCategoryDetails;

    [ObservableProperty] 
    private bool _hasDepartmentsLaborCategoryDetails;

    [ObservableProperty]
    private ObservableCollection<ClientEarningCode> _earningCodes;

    /// <summary>
    /// Set through Shell navigation by the lookup page result. OnNavigatedTo matches it to the list
    /// named by its ItemType.
    /// </summary>
    [ObservableProperty]
    LookupItem _selectedLookupItem;

    /// <summary>
    /// Bound as a query property under its own name.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<LookupItem> _lookupItems;

    /// <summary>
    /// Holds the state that AcquireTapLock uses to stop repeated taps from opening the lookup page
    /// more than once.
    /// </summary>
    public TapLockVars TapLockVars { get; set; }

    /// <summary>
    /// Builds the counter text shown under the note, for example "12/300" for a 12-character note.
    /// A null note leaves the previous text in place.
    /// </summary>
    partial void OnNoteChanged(string value)
    {
        if (value != null) NoteCharactersLeft = $"{Note.Length}/{MaxNoteLength}";
    }

    /// <summary>
    /// Clears every department's IsSelected flag and then marks the one whose Code matches. These
    /// flags become the IsSelected values of the department lookup items. The guard checks
    /// Departments, the description list built alongside SourceDepartments.
    /// </summary>
    partial void OnSelectedDepartmentChanged(Department value)
    {
        if (Departments != null && value != null)
        {
            SourceDepartments.ForEach(d => { d.IsSelected = false; });
            SourceDepartments.Where(e => e.Code == value.Code).FirstOrDefault().IsSelected = true;
        }
    }

    /// <summary>
    /// Marks the work location whose Id matches. OnNavigatedTo clears the other flags before it
    /// assigns a new selection.
    /// </summary>
    partial void OnSelectedWorkLocationChanged(WorkLocationResponse value)
    {
        if (WorkLocationList != null && value != null)
        {
            WorkLocationList.Where(e => e.Id == value.Id).FirstOrDefault().IsSelected = true;
        }
    }

    /// <summary>
    /// Marks the earning code with the same ClientEarningCodeUid. OnNavigatedTo clears the flags
    /// first when the change comes from a lookup.
    /// </summary>
    partial void OnSelectedEarningCodeChanged(ClientEarningCode value)
    {
        if (EarningCodes != null && value != null)
        {
            EarningCodes.FirstOrDefault(e => e.ClientEarningCodeUid == value.ClientEarningCodeUid).IsSelected = true;
        }
    }

    /// <summary>
    /// Stores the dependencies and creates both service proxies once, so each later call reuses
    /// them.
    /// </summary>
    public AddPayItemViewModel(IAppUtil appUtil, IAppSettings appSettings, IAuthenticatedHcmClient authenticatedHcmClient,
        IAuthenticatedApimClient authenticatedApimClient, ILogger logger, IAlertsHelper alertsHelper, 
        IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _appUtil = appUtil;
        _appSettings = appSettings;
        _authenticatedHcmClient = authenticatedHcmClient;
        _mobileAuthApimClient = authenticatedApimClient;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
        _timePunchService = _authenticatedHcmClient.CreateService<ITimePunchService>();
        _payItemService = _mobileAuthApimClient
            .CreateService<ITimeCardService>();
        // Starts in a "no refresh, no-records text visible" state. LoadData resets to this state
        // and then changes it.
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        HasBackButton = true;
        // Submit rejects this default because its parsed value is not greater than zero, so the
        // user must enter an amount first.
        Amount = "0.00";
    }

    /// <summary>
    /// Reloads everything after HandleError has cleared the page. It calls the same LoadData path
    /// as Initialize.
    /// </summary>
    [RelayCommand]
    private async Task Retry()
    {
        await LoadData();
    }

    public async void Initialize()
    {
        // Must exist before LoadData runs, because InitializeLaborCategories adds default labor
        // code choices straight into this dictionary.
        LaborCodeSelections = new Dictionary<LaborCategoryItemsForEmployee, CategoryItem>();
        // Formats the day with a fixed en-US culture so the text does not depend on device
        // settings.
        _payItemDay = DateTime.Now;
        SelectedDay = _payItemDay.ToString("dddd, MMMM d, yyyy", new CultureInfo("en-us"));
        Note = string.Empty;
        // Employee details are applied after loading. LoadData already reads _employeeInfo
        // directly to decide whose data to fetch.
        await LoadData();
        LoadEmployeeInfo();
    }

    private void LoadEmployeeInfo()
    {
        try
        {
            // Employee info comes in through the "Employee" query parameter when acting for
            // someone else. Otherwise the signed-in user's name is shown.
            if (_employeeInfo is not null)
            {
                EmployeeName = _employeeInfo.FirstName + " " + _employeeInfo.LastName;
            }
            else
            {
                // When no employee was passed in, the signed-in user's name is shown.
                EmployeeName = $"{_appUtil.UserInfo.FirstName} {_appUtil.UserInfo.LastName}";
            }
        }
        catch (Exception e)
        {
            // A failure only leaves the name unset. The page still loads.
            _logger.ReportException(e);
        }
    }

    /// <summary>
    /// Applies the item chosen on the lookup page. ItemType holds the type name that
    /// OpenItemLookupView wrote, which sends the item to the right list.
    /// </summary>
    public void OnNavigatedTo()
    {
        try
        {
            if (SelectedLookupItem != null)
            {
                // Department lookup Ids hold the Uid as text, so it is turned back into a long
                // before matching.
                if (SelectedLookupItem.ItemType == typeof(Department).Name)
                {
                    SourceDepartments?.ForEach(e => { e.IsSelected = false; });
                    // First throws when no department matches. The catch below logs the exception
                    // and leaves the earlier selection in place.
                    SelectedDepartment = SourceDepartments.First(d => d.Uid == Convert.ToInt64(SelectedLookupItem.Id));
                    SelectedDepartmentIndex = SourceDepartments.IndexOf(SelectedDepartment);
                }
                else if (SelectedLookupItem.ItemType == typeof(ClientEarningCode).Name)
                {
                    EarningCodes?.ToList()?.ForEach(e => { e.IsSelected = false; });
                    // Earning code lookup Ids hold ClientEarningCodeUid, or an empty string when
                    // the uid is null.
                    SelectedEarningCode = EarningCodes.First(d => d.ClientEarningCodeUid == SelectedLookupItem.Id);
                    SelectedEarningCodeIndex = EarningCodes.IndexOf(SelectedEarningCode);
                }
                else if (SelectedLookupItem.ItemType == typeof(CategoryItem).Name)
                {
                    // CategoryId holds the category's Id as text, taken from LaborCategoryId when
                    // the lookup list was built, so it is compared against Category.Id.ToString().
                    LaborCategoryItemsForEmployee laborCategoryItemsForEmployee = LaborCategoryDetails
                        .ToList().FirstOrDefault(e => e.Category.Id.ToString() == SelectedLookupItem.CategoryId);
                    CategoryItem selectedCategoryItem =
                        laborCategoryItemsForEmployee.CategoryItems.FirstOrDefault(c => c.LaborCategoryItemId == SelectedLookupItem.Id);
                    laborCategoryItemsForEmployee?.CategoryItems?.ForEach(e => { e.IsSelected = false; });
                    laborCategoryItemsForEmployee.CategoryItems.Where(e => e.LaborCategoryItemId == SelectedLookupItem.Id).FirstOrDefault().IsSelected = true;
                    laborCategoryItemsForEmployee.SelectedCategory = selectedCategoryItem;
                    if (selectedCategoryItem != null)
                    {
                        laborCategoryItemsForEmployee.SelectedCategory = selectedCategoryItem;
                        selectedCategoryItem.IsSelected = true;
                    }
                    // The placeholder sits at index 0, so an index above 0 is a real labor code
                    // and -1 means no match.
                    int index = laborCategoryItemsForEmployee.CategoryItems.IndexOf(selectedCategoryItem);
                    if (LaborCodeSelections != null)
                    {
                        // Adds a null entry first so the indexer lookups below cannot throw for a
                        // category picked for the first time.
                        if (!LaborCodeSelections.TryGetValue(laborCategoryItemsForEmployee, out _))
                        {
                            LaborCodeSelections.Add(laborCategoryItemsForEmployee, null);
                        }
                        // Example: picking the first real code (index 1) stores it for the
                        // category. Picking the placeholder (index 0) removes an earlier non-null
                        // choice. If no choice existed before, the null entry stays, and
                        // ShouldSelectLaborCodes reports that entry as missing.
                        if (index > 0 && index < laborCategoryItemsForEmployee.CategoryItems.Count)
                        {
                            var selectedItem = laborCategoryItemsForEmployee.CategoryItems[index];
                            LaborCodeSelections[laborCategoryItemsForEmployee] = selectedItem;
                        }
                        else if (LaborCodeSelections[laborCategoryItemsForEmployee] != null)
                        {
                            LaborCodeSelections.Remove(laborCategoryItemsForEmployee);
                        }
                    }
                }
                else if (SelectedLookupItem.ItemType == typeof(WorkLocationResponse).Name && WorkLocationList != null && WorkLocationList.Any())
                {
                    foreach (var wk in WorkLocationList)
                    {
                        wk.IsSelected = false;
                    }
                    // Matches on Id. The lookup list writes "{Uid}" into Id, and each
                    // WorkLocationResponse also has Uid as text in its Id, including "-1" for the
                    // home entry.
                    SelectedWorkLocation = WorkLocationList.First(s => s.Id == SelectedLookupItem.Id);
                    WorkLocationList
                        .Where(d => d.Id == SelectedWorkLocation.Id).FirstOrDefault().IsSelected = true;
                    SelectedWorkLocationIndex = WorkLocationList.IndexOf(SelectedWorkLocation);
                }
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    private void UpdateCharLeft()
    {
        NoteCharactersLeft = $"{Note.Length}/{MaxNoteLength}";
    }

    /// <summary>
    /// Fetches labor categories with departments and then earning codes for the same employee. Both
    /// sets go to InitializeData together, and work locations are loaded after that. Any exception
    /// clears the page through HandleError.
    /// </summary>
    private async Task LoadData()
    {
        RefreshObj.DataRefresh = false;
        RefreshObj.IsNoRecordsTextVisible = true;
        try
        {
            // Acting for yourself means a punch profile is required, and GetWorkLocations uses the
            // same flag to keep only locations the employee can access.
            bool isPunchProfileRequired = _employeeInfo == null;
            // A missing EmployeeUid on the selected client falls back to 0.
            long employeeUid = _employeeInfo != null ? _employeeInfo.EmployeeUid : _appUtil.SelectedClient.EmployeeUid ?? 0;
            LaborCategoriesAndDepartments laborCodesAndDepts = await _timePunchService
            .GetLaborCategoriesAndDeptsForEmployee(_appUtil.SelectedClient.ClientId, employeeUid, isPunchProfileRequired);
            HttpResponseMessage response = await _payItemService.GetEarningCodes(_appUtil.SelectedClient.ClientId, employeeUid);
            if (response.IsSuccessStatusCode)
            {
                List<ClientEarningCode> returnResult = await ServiceHelper<List<ClientEarningCode>>.ReadResponse(response);
                EarningCodes = new ObservableCollection<ClientEarningCode>(returnResult);
                InitializeData(laborCodesAndDepts, returnResult);
            }
            else
            {
                // Work locations still load after a failed earning code call. HandleError has
                // already cleared the earning codes and labor details by then.
                HandleError();
            }

            await GetWorkLocations();
            InitializeWorkLocation();
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            HandleError();
        }
    }

    /// <summary>
    /// Puts the "Your Home Work Location" entry first and selects it, which creates the list if
    /// GetWorkLocations left it null. The Id check stops a second call from adding the entry twice.
    /// </summary>
    private void InitializeWorkLocation()
    {
        WorkLocationResponse defaultItem = new()
        {
            Uid = -1,
            Id = "-1",
            Name = Employee_Home_WorkLocation
        };

        if (WorkLocationList == null)
        {
            WorkLocationList = new List<WorkLocationResponse>();
        }

        if (!WorkLocationList.Any(w => w.Id == "-1"))
        {
            WorkLocationList.Insert(0, defaultItem);
        }
        
        // Always starts on the home entry at index 0. Submit sends its Uid of -1 as a null
        // WorkLocationUid.
        SelectedWorkLocationIndex = 0;
        SelectedWorkLocation = WorkLocationList?[SelectedWorkLocationIndex];
    }

    /// <summary>
    /// Validates and sends the pay item. The activity indicator is hidden on every exit that
    /// follows ShowActivityIndicator, including the catch.
    /// </summary>
    [RelayCommand]
    private async Task Submit()
    {
        try
        {
            // A failed parse leaves d at 0, which falls into the invalid-amount alert. Parsing
            // uses the current culture. Example: "12.50" gives 12.50 and continues, while "0.00"
            // or "abc" shows PayItemInvalidAmountError.
            decimal.TryParse(Amount, out decimal d);
            if (!string.IsNullOrWhiteSpace(Amount) && d > 0)
            {
                _activityIndicator.ShowActivityIndicator();
                // Stops here when any labor category lacks a real code. ShouldSelectLaborCodes has
                // already shown the alert.
                if (ShouldSelectLaborCodes())
                {
                    _activityIndicator.HideActivityIndicator();
                    return;
                }
                // The amount goes out as the original text, not as the parsed decimal. The date is
                // the day captured in Initialize. A null department or a home work location (Uid
                // -1) is sent as null.
                PayItemRequest requestModel = new()
                {
                    ClientId = _appUtil.SelectedClient.ClientId,
                    EmployeeUid = _employeeInfo != null ? _employeeInfo.EmployeeUid : _appUtil.SelectedClient.EmployeeUid ?? 0,
                    Amount = Amount,
                    CanBeProcessed = true,
                    Date = _payItemDay.ToString("yyyy-MM-dd"),
                    ScheduleDate = null,
                    EarningCodeUid = SelectedEarningCode.ClientEarningCodeUid,
                    DepartmentUid = SelectedDepartment?.Uid,
                    IsEdited = true,
                    IsSystemUpdated = false,
                    WorkLocationUid = SelectedWorkLocation.Uid == -1 ? null : SelectedWorkLocation.Uid,
                    LaborOtherPayAssociations = BuildLaborAssociations(),
                    OtherPayTypeId = 5,
                    Note = Note,
                    UserKey =  Guid.Parse(_appUtil.UserInfo.UserId),
                };
                // Any non-success status, or a null result, leads to the generic UnknownError
                // alert.
                var result = await _payItemService.SavePayItem(requestModel);
                if (result != null && result.IsSuccessStatusCode)
                {
                    _activityIndicator.HideActivityIndicator();
                    _toastHelper.ShowToast(TextHelper.GetText("AddPayItemSuccessMessage"), true, true, false);
                    GoBack();
                }
                else
                {
                    _activityIndicator.HideActivityIndicator();
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"),
                        TextHelper.GetText("Ok"));
                }
            }
            else
            {
                await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("PayItemInvalidAmountError"), TextHelper.GetText("AlertOk"));
            }
        }
        catch (Exception e)
        {
            _activityIndicator.HideActivityIndicator();
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"),
                TextHelper.GetText("Ok"));
            _logger?.ReportException(e);
        }
    }

    /// <summary>
    /// Returns true after alerting for the first labor category with no usable choice. A category
    /// counts as unchosen when it has no entry, a null entry, or the "Select One" placeholder. When
    /// no categories exist or no choice was recorded at all, the check passes.
    /// </summary>
    private bool ShouldSelectLaborCodes()
    {
        if (LaborCategoryDetails == null || LaborCategoryDetails.Count == 0 || LaborCodeSelections == null || LaborCodeSelections.Count == 0)
        {
            return false;
        }

        foreach (var category in LaborCategoryDetails)
        {
            if (!LaborCodeSelections.TryGetValue(category, out var selectedCategoryItem) || selectedCategoryItem == null || selectedCategoryItem.LaborCodeName == "Select One")
            {
                string title = TextHelper.GetText("Error");
                string message = TextHelper.GetText("NoLaborCodeForLaborCategory") + ": " + category.Category.Name;
                // The alert is not awaited, so the method returns true at once and Submit stops
                // while the dialog is still showing.
                _alertsHelper.DisplayAlertAsync(title, message, ResourceHelper.GetText("AlertOk"));
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Turns each recorded labor choice into a category and item Id pair. An empty dictionary gives
    /// null instead of an empty list.
    /// </summary>
    private List<LaborOtherPayAssociation> BuildLaborAssociations()
    {
        List<LaborOtherPayAssociation> laborCodeSelectionsResult = new List<LaborOtherPayAssociation>();
        foreach (var dicElm in LaborCodeSelections)
        {
            CategoryItem categoryItem = dicElm.Value;
            laborCodeSelectionsResult.Add(new LaborOtherPayAssociation 
                { LaborCategoryId = categoryItem.LaborCategoryId, LaborCategoryItemId = categoryItem.LaborCategoryItemId });
        }
        if (laborCodeSelectionsResult.Count == 0)
        {
            return null;
        }
        return laborCodeSelectionsResult;
    }

    /// <summary>
    /// Clears the loaded data and flips RefreshObj, so the page shows its refresh state in place of
    /// the no-records text.
    /// </summary>
    private void HandleError()
    {
        HasData = false;
        HasLaborCategoryDetails = false;
        EarningCodes = new ObservableCollection<ClientEarningCode>();
        LaborCategoryDetails = null;
        RefreshObj.DataRefresh = true;
        RefreshObj.IsNoRecordsTextVisible = false;
    }

    /// <summary>
    /// Builds departments, earning codes and labor categories from one response. A null response
    /// only sets IsNoDataFound and returns, so HasData stays as it was.
    /// </summary>
    private void InitializeData(LaborCategoriesAndDepartments laborCodesAndDepts, List<ClientEarningCode> earningCodes) 
    {
        try
        {
            if (laborCodesAndDepts is null)
            {
                RefreshObj.IsNoDataFound = true;
                return;
            }
            // Copies each department into a new Department object and drops any whose code is "0".
            var departments = laborCodesAndDepts.Departments?.Select(d => new Department
            { 
                Uid = d.Uid, 
                Code = $"{d.Code}", 
                ClientId = d.ClientId, 
                Description = d.Description, 
                IsBaseDepartment = d.IsBaseDepartment 
            })?.ToList()?.Where(x => x.Code != "0")?.ToList();
            if (departments != null && departments.Any())  
            {
                HasDepartments = true;
                InitializeDepartments(departments);
            }
            else
            {
                HasDepartments = false;
            }
            // Earning codes and labor categories are set up whether or not any departments remain.
            InitializeEarningCodes(earningCodes);
            InitializeLaborCategories(laborCodesAndDepts.LaborCategories);
            RefreshObj.IsNoRecordsTextVisible = false;
            HasDepartmentsLaborCategoryDetails = true;
            HasData = true;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            LaborCategoryDetails = null;
            HasLaborCategoryDetails = false;
            HandleError();
        }
    }

    /// <summary>
    /// The first department is selected, then a base department takes its place if one exists.
    /// SelectedDepartmentIndex stays 0 in both cases.
    /// </summary>
    private void InitializeDepartments(List<Department> data)
    {
        if (data == null)
        {
            data = new List<Department>();
        }
        data.ForEach(d =>
        {
            // A department coded "0" gets its Uid as its code.
            if (d.Code == "0")
            {
                d.Code = d.Uid.ToString();
            }
        });
        SourceDepartments = data;
        Departments = data.Select(d => d.Description).ToList();
        SelectedDepartmentIndex = 0;
        // Throws on an empty list. InitializeData only calls this method when at least one
        // department exists.
        SelectedDepartment = data?[SelectedDepartmentIndex];

        // Set the base Department if there is one
        Department? baseDepartment = SourceDepartments.FirstOrDefault(d => d.IsBaseDepartment);
        if (baseDepartment is not null)
        {
            SelectedDepartment = baseDepartment;
        }
    }

    /// <summary>
    /// Puts a "Select One" placeholder with a null uid in front of the codes and selects it. The
    /// passed list is changed in place.
    /// </summary>
    private void InitializeEarningCodes(List<ClientEarningCode> earningCodes)
    {
        ClientEarningCode defaultOption = new ClientEarningCode();
        defaultOption.EarningCode = "Select";
        defaultOption.ClientEarningCodeUid = null;
        defaultOption.ClientEarningDescription = "Select One";
        if (earningCodes == null)
        {
            earningCodes = new List<ClientEarningCode>();
        }
        earningCodes.Insert(0, defaultOption);
        EarningCodes = new ObservableCollection<ClientEarningCode>(earningCodes);
        SelectedEarningCodeIndex = 0;
        SelectedEarningCode = earningCodes?[SelectedEarningCodeIndex];
        // Keeps SelectedEarningCodeIndex in step with the selected code.
        SelectEarningCode();
    }

    /// <summary>
    /// Gives each labor category a "Select One" placeholder at index 0 and then picks its starting
    /// item. A category's DefaultLaborCategoryItemId is used when it matches an item, and that
    /// choice is recorded in LaborCodeSelections. Otherwise the placeholder is selected and nothing
    /// is recorded. Categories holds the display names in the same order as CategoryItems.
    /// </summary>
    private void InitializeLaborCategories(List<LaborCategoryItemsForEmployee> data)
    {
        if (data != null && data.Count() > 0)
        {
            data.ToList().ForEach(e =>
            e.CategoryItems.Insert(0, new CategoryItem
            { LaborCategoryId = e.Category.Id, 
                LaborCategoryItemId = new Guid().ToString(), 
                LaborCode = "Select",
                LaborCodeName = "Select One",
                IsSelected = false
            }));
            foreach(LaborCategoryItemsForEmployee laborCategoryData in data)
            {
                _ = typeof(CategoryItem).Name;
                if (!string.IsNullOrWhiteSpace(laborCategoryData.DefaultLaborCategoryItemId))
                {
                    CategoryItem defaultCategory = laborCategoryData.CategoryItems.Where(c => c.LaborCategoryItemId == laborCategoryData.DefaultLaborCategoryItemId)
                        .FirstOrDefault();
                    if (defaultCategory != null)
                    {
                        defaultCategory.IsSelected = true;
                        // Throws if the same category object is already a key. Initialize creates
                        // a new dictionary before every load, so each key is added once per load.
                        LaborCodeSelections.Add(laborCategoryData, defaultCategory);
                        laborCategoryData.SelectedCategory = defaultCategory;
                    }
                    else
                    {
                        // The default Id matched no item, so the placeholder is shown without
                        // setting its IsSelected flag.
                        CategoryItem selectCategories = laborCategoryData.CategoryItems.Where(c => c.LaborCode == "Select").FirstOrDefault();
                        laborCategoryData.SelectedCategory = selectCategories;
                    }
                    laborCategoryData.Categories = laborCategoryData.CategoryItems?.Select(e => e.LaborCodeName).ToList();
                }
                else
                {
                    CategoryItem selectCategories = laborCategoryData.CategoryItems.Where(c => c.LaborCode == "Select").FirstOrDefault();
                    selectCategories.IsSelected = true;
                    laborCategoryData.SelectedCategory = selectCategories;
                    laborCategoryData.Categories = laborCategoryData.CategoryItems?.Select(e => e.LaborCodeName).ToList();
                }
            }
            // An empty or null input leaves an empty collection and hides the labor category
            // section.
            LaborCategoryDetails = new ObservableCollection<LaborCategoryItemsForEmployee>(data);
            HasLaborCategoryDetails = true;
        }
        else
        {
            LaborCategoryDetails = new ObservableCollection<LaborCategoryItemsForEmployee>();
            HasLaborCategoryDetails = false;
        }
    }

    /// <summary>
    /// Reads the feature flag and, when it is on, the client's work locations for the employee.
    /// When the flag is off, the response is null, or the list is empty, WorkLocationList keeps its
    /// previous value. Exceptions are logged and not rethrown, so LoadData still goes on to
    /// InitializeWorkLocation.
    /// </summary>
    private async Task GetWorkLocations()
    {
        try
        {
            IsWorkLocationEnabled = await _payItemService.GetWorkLocationFeatureFlag(_appUtil.SelectedClient.ClientId, 
                WorkLocation_FeatureFlag_Name);
            if (IsWorkLocationEnabled)
            {
                bool isPunchProfileRequired = _employeeInfo == null;
                long employeeUid = _employeeInfo != null ? _employeeInfo.EmployeeUid : _appUtil.SelectedClient.EmployeeUid ?? 0;
                CompanyWorkLocations model = await _payItemService.GetWorkLocationsByClientIdAndEmployeeUid(_appUtil.SelectedClient.ClientId, employeeUid);
                if (model != null)
                {
                    if (model.WorkLocations is not null && model.WorkLocations.Any())
                    {
                        // For the signed-in user only locations with IsEmployeeHasAccess are kept.
                        // When acting for another employee every location is kept.
                        WorkLocationList = model.WorkLocations.Where(wl => !isPunchProfileRequired || (isPunchProfileRequired && wl.IsEmployeeHasAccess))
                            .Select(w =>
                            {
                                return new WorkLocationResponse()
                                {
                                    Id = w.WorkLocationUid.ToString(),
                                    Name = w.Name,
                                    Uid = w.WorkLocationUid
                                };
                            })
                            .ToList();
                    }
                }
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    /// <summary>
    /// Sets the index to match the selected code. When nothing is selected, it falls back to the
    /// first entry, the placeholder.
    /// </summary>
    private void SelectEarningCode()
    {
        if (EarningCodes != null && EarningCodes.Any())
        {
            if (SelectedEarningCode is null)
            {
                SelectedEarningCodeIndex = 0;
                SelectedEarningCode = EarningCodes[SelectedEarningCodeIndex];
            }
            else
            {
                SelectedEarningCodeIndex = EarningCodes.IndexOf(SelectedEarningCode);  
            }
        }
    }

    /// <summary>
    /// Opens the shared lookup page for the tapped picker. The arguments type decides which list is
    /// turned into LookupItems and which ItemType is stamped on them, so OnNavigatedTo can route
    /// the result back.
    /// </summary>
    [RelayCommand]
    private async Task OpenItemLookupView(object args)
    {         
        try
        {
            // An expired session sends the user to login instead of the lookup page, and no tap
            // lock is taken.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            if (!this.AcquireTapLock())
                return;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            if (args is ClientEarningCode)
            {
                string itemType = typeof(ClientEarningCode).Name;
                var observableCollection = new ObservableCollection<LookupItem>(EarningCodes?
                .Select(d => new LookupItem
                {
                    Id = d.ClientEarningCodeUid ?? "",
                    Code = d.EarningCode,
                    DisplayName = d.EarningCode + " - " + d.ClientEarningDescription,
                    Description = d.ClientEarningDescription,
                    ItemType = itemType,
                    IsSelected = d.IsSelected
                }));
                parameters = new Dictionary<string, object>()
                {
                    { "CategoryName", TextHelper.GetText("ClientEarningCode") },
                    { "LookupItems", observableCollection },
                    { "ShouldKeepFirstItem", true }
                };
            }
            else if (args is Department)
            {
                string itemType = typeof(Department).Name;
                var observableCollection = new ObservableCollection<LookupItem>(SourceDepartments?
                .Select(d => new LookupItem
                {
                    Id = $"{d.Uid}",
                    Code = d.Code,
                    DisplayName = d.Code + " - " + d.Description,
                    Description = d.Description,
                    ItemType = itemType,
                    IsSelected = d.IsSelected
                }));
                parameters = new Dictionary<string, object>()
                {
                    { "CategoryName", ResourceHelper.GetText("Department") },
                    { "LookupItems", observableCollection }
                };
            }
            else if (args is LaborCategoryItemsForEmployee)
            {
                var laborCategory = (LaborCategoryItemsForEmployee)args;
                if (laborCategory != null)
                {
                    string itemType = typeof(CategoryItem).Name;
                    var observableCollection = new ObservableCollection<LookupItem>(laborCategory.CategoryItems?
                    .Select(d => new LookupItem
                    {
                        Id = d.LaborCategoryItemId ?? "",
                        CategoryId = d.LaborCategoryId ?? "",
                        DisplayName = d.LaborCodeName,
                        Description = d.CategoryName,
                        Code = d.LaborCode,
                        ItemType = itemType,
                        IsSelected = d.IsSelected
                    }));
                    parameters = new Dictionary<string, object>()
                    {
                        { "CategoryName", laborCategory.Category.Name },
                        { "LookupItems", observableCollection }
                    };
                }
            }
            else if (args is WorkLocationResponse)
            {
                WorkLocationResponse workLocationResponse = (WorkLocationResponse)args;
                string itemType = typeof(WorkLocationResponse).Name;
                var observableCollection = new ObservableCollection<LookupItem>(WorkLocationList?
                    .Select(d => new LookupItem
                    {
                        Id = $"{d.Uid}",
                        DisplayName = d.Name,
                        IsSelected = d.IsSelected,
                        ItemType = itemType
                    }));
                parameters = new Dictionary<string, object>()
                {
                    { "CategoryName", ResourceHelper.GetText("WorkLocation") },
                    { "LookupItems", observableCollection }
                };
            }
            // The items are handed over through _appUtil and removed from the navigation
            // parameters, so only CategoryName and any flags go through GoToAsync.
            _appUtil.LookupItems = (parameters["LookupItems"] as ObservableCollection<LookupItem>).ToList();
            parameters.Remove("LookupItems");
            await Shell.Current.GoToAsync("ItemLookupView", parameters);
        }
        catch(Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
