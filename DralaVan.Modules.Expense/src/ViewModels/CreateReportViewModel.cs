/*
 * A view model for a page that creates a new expense report or edits an existing one, depending on
 * the navigation parameters it receives. ApplyQueryAttributes reads those parameters, loads the
 * department list through LoadData when a department must be matched by id, and fills the form.
 * CreateExpense validates the name and description, saves the report through the expense service,
 * and then navigates. Edit mode is recognised later by the page Title, which ApplyQueryAttributes
 * sets when a report is passed in. LoadCompanySettings decides whether the department picker
 * command is enabled.
 */
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Logging;
using DralaVan.Modules.Expense.Services;
using DralaVan.Modules.Expense.Validators;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Validators;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Helpers;
using System.Linq;

namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class CreateReportViewModel : ViewModelBase, IQueryAttributable
    {
        readonly IAuthenticatedApimClient _expenseClient;
        readonly IAppUtil _appUtil;
        readonly ILogger _logger;
        readonly IAlertsHelper _alertsHelper;
        readonly IToast _toastHelper;
        IExpense _expenseService;
        private System.Timers.Timer timer;

        public CreateReportViewModel(IAlertsHelper alertsHelper, IToast toastHelper, IAppUtil appUtil, ILogger logger, IAuthenticatedApimClient expenseClient)
        {
            // Any failure during setup is logged and swallowed, so the view model is still
            // created, possibly with only some fields assigned.
            try
            {
                _expenseClient = expenseClient;
                _appUtil = appUtil;
                _alertsHelper = alertsHelper;
                _logger = logger;
                _toastHelper = toastHelper;
                // The expense API proxy is created once from the authenticated client, and every
                // server call in this class goes through it.
                _expenseService = _expenseClient.CreateService<IExpense>();
                HasBackButton = true;

                AddValidationRules();
                Title = TextHelper.GetText("CreateExpenseReport");
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        public ValidatableObject<string> TitleName { get; set; } = new ValidatableObject<string>();
        public ValidatableObject<string> Description { get; set; } = new ValidatableObject<string>();

        [ObservableProperty]
        bool _isMoveExpense;

        [ObservableProperty]
        bool _hasBackButton;

        [ObservableProperty]
        Models.Department _selectedDepartment;

        /// <summary>
        /// Holds the last department list returned by LoadData, so a department id passed in
        /// navigation parameters can be matched to a Department object; it stays null until a load
        /// succeeds.
        /// </summary>
        List<Models.Department> _tempDepartments;

        [ObservableProperty]
        bool _isSubmitSuccessStatusMessageVisible;

        [ObservableProperty]
        string _submitSuccessMessage;

        [ObservableProperty]
        bool _isEnabledDepartment = true;

        [ObservableProperty]
        ExpenseReport _selectedReport;

        void AddValidationRules()
        {
            // The report name must be non-empty and free of disallowed special characters, while
            // the description only has the special-character rule.
            TitleName.Validations.Add(new IsNotNullOrEmptyRule<string>() { ValidationMessage = TextHelper.GetText("RequiredReportName") });
            TitleName.Validations.Add(new SpecialCharacterValidator<string>() { ValidationMessage = TextHelper.GetText("ReportNameSpecialCharError") });
            Description.Validations.Add(new SpecialCharacterValidator<string>() { ValidationMessage = TextHelper.GetText("ReportDescSpecialCharError") });
        }

        private bool AreFieldsValid()
        {
            // Both results are computed before they are combined, so the description is still
            // validated and shows its message even when the name fails.
            var result = TitleName.Validate();
            var resultDescription = true;
            // A blank description is treated as valid, so its special-character rule runs only
            // when some text was entered.
            if (!string.IsNullOrWhiteSpace(Description.Value))
            {
                resultDescription = Description.Validate();
            }
            return result && resultDescription;
        }

        [RelayCommand]
        async Task CreateExpense()
        {
            try
            {
                if (AreFieldsValid())
                {
                    // With no report passed in, a new empty report is created, which is the create
                    // path.
                    if (SelectedReport == null)
                        SelectedReport = new ExpenseReport();
                    SelectedReport.Title = TitleName.Value;
                    SelectedReport.Description = Description.Value;
                    // If no department was picked, the report keeps its existing DepartmentUid
                    // (the default for a new report).
                    SelectedReport.DepartmentUid = SelectedDepartment?.DepartmentID ?? SelectedReport.DepartmentUid;

                    // The expense and project code lists are cleared on the object being saved; in
                    // edit mode this is the same instance that was passed in through navigation.
                    SelectedReport.Expenses = null;
                    SelectedReport.ProjectCodes = null;
                    var response = await _expenseService.SaveExpenseReport(_appUtil.SelectedClient.ClientId, SelectedReport);
                    if (response.IsSuccessStatusCode)
                    {
                        // Edit mode is detected by comparing the page title with the localized
                        // "EditReportDetail" text, which ApplyQueryAttributes assigns only when a
                        // SelectedReport parameter arrives.
                        if (Title.Equals(TextHelper.GetText("EditReportDetail")))// only for edit report detail
                        {
                            _appUtil.ShouldRefreshExpenseReports = true;

                            // The ValidatableObject instances themselves are passed back, not
                            // their string values.
                            var update = new Dictionary<string, object> { { "UpdateReport", string.Empty }, { "Title", TitleName }, { "Description", Description } };
                            await GoBackAndRefresh(update);
                            return;
                        }
                        // A successful create returns the new report id in the response body, and
                        // an id of 0 is treated as a failure and shown as an error toast.
                        var newReportId = await ServiceHelper<int>.ReadResponse(response);
                        if (newReportId != 0)
                        {
                            var update = new Dictionary<string, object> { { "NewReportId", newReportId.ToString() } };
                            _appUtil.ShouldRefreshExpenseReports = true;
                            _logger.TrackEvent("Expense:User created new report");
                            // When the report was created while moving an expense, the page
                            // returns to the previous one instead of opening the new report.
                            if (IsMoveExpense)
                            {
                                await GoBackAndRefresh();
                                return;
                            }
                            // The relative ".." route leaves this page and opens the report detail
                            // page with the new id in its parameters.
                            await Shell.Current.GoToAsync("../ExpenseDetailReport", update);
                        }
                        else
                            _toastHelper.ShowToast(TextHelper.GetText("ErrorMessageInNewReport"), false, true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        /// <summary>
        /// The command can run only while IsEnabledDepartment is true, which LoadCompanySettings
        /// derives from the company settings.
        /// </summary>
        [RelayCommand(CanExecute = nameof(IsEnabledDepartment))]
        async Task SelectDepartments()
        {
            var update = new Dictionary<string, object> { { "SelectedDepartment", SelectedDepartment } };
            await Shell.Current.GoToAsync("DepartmentsLookupView", update);
        }

        public async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            try
            {
                //Assigning department to ViewModel
                if (query.ContainsKey("CreateReportwithDeptID"))
                {
                    // Departments are loaded before matching, because the lookup below searches
                    // _tempDepartments.
                    await LoadData();
                    // The value must be a boxed long; a boxed int or any other type gives null,
                    // and then no department is selected.
                    var DeptId = query.TryGetValue("CreateReportwithDeptID", out var deptId) ? deptId as long? : 0;
                    if (DeptId != null)
                        SelectedDepartment = _tempDepartments?.Where(x => x.DepartmentID == DeptId).ToList().FirstOrDefault();
                    query.Remove("CreateReportwithDeptID");
                }
                if (query.ContainsKey("SelectedDepartment"))
                {
                    // A department returned from the lookup page is accepted only if its id is
                    // positive, so the current selection is kept otherwise.
                    Department selectedDept = query.TryGetValue("SelectedDepartment", out var selectedDepartment) ? selectedDepartment as Department : null;
                    if (selectedDept != null && selectedDept.DepartmentID > 0)
                    {
                        SelectedDepartment = selectedDept;
                    }
                    // Each handled key is removed from the dictionary so the same entry is not
                    // acted on twice.
                    query.Remove("SelectedDepartment");
                }
                if (query.ContainsKey("SelectedReport"))
                {
                    Title = TextHelper.GetText("EditReportDetail");
                    SelectedReport = query["SelectedReport"] as ExpenseReport;
                    if (SelectedReport != null)
                    {
                        TitleName.Value = SelectedReport.Title;
                        Description.Value = SelectedReport.Description;
                    }

                    // Departments are loaded only if an earlier branch has not already loaded
                    // them.
                    if (_tempDepartments == null)
                        await LoadData();
                    // If the report's DepartmentUid matches no loaded department,
                    // SelectedDepartment becomes null.
                    SelectedDepartment = _tempDepartments?.Where(x => x.DepartmentID == SelectedReport.DepartmentUid).ToList().FirstOrDefault();

                    query.Remove("SelectedReport");
                }
                if (query.ContainsKey("MoveExpense"))
                {
                    IsMoveExpense = (bool)query["MoveExpense"];
                    query.Remove("MoveExpense");
                }
                else
                    IsMoveExpense = false;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        async Task LoadData()
        {
            try
            {
                // With no valid session, the login page is shown and no data is loaded.
                if (!await _appUtil.HasValidSession())
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                //Department
                var deptresponse = await _expenseService.GetDepartments(_appUtil.SelectedClient.ClientId, string.Empty, SelectedReport?.DepartmentUid ?? _appUtil.UserProfileforDepartment);
                if (deptresponse.IsSuccessStatusCode)
                {
                    List<Models.Department> deptResult = await ServiceHelper<List<Models.Department>>.ReadResponse(deptresponse);
                    // A department that is already selected is flagged IsSelected in the fresh
                    // list.
                    if (deptResult != null && deptResult.Count > 0 && SelectedDepartment != null && SelectedDepartment.DepartmentID > 0)
                    {
                        deptResult.Where(x => x.DepartmentID == SelectedDepartment.DepartmentID)?.ToList().ForEach(x => x.IsSelected = true);
                    }

                    // A failed response leaves the previous list in place, but a successful one
                    // that yields null or an empty list replaces it.
                    _tempDepartments = deptResult;
                }

            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        public async void LoadCompanySettings()
        {
            try
            {
                if (!await _appUtil.HasValidSession())
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }

                var deptresponse = await _expenseService.GetCompanySettings(_appUtil.SelectedClient.ClientId);
                if (deptresponse.IsSuccessStatusCode)
                {
                    CompanySettings companyResult = await ServiceHelper<CompanySettings>.ReadResponse(deptresponse);
                    if (companyResult != null)
                    {
                        // The picker is enabled only when the "useChargeToDept" setting's value is
                        // "true" in any letter case; for example "True" enables it and "false"
                        // disables it.
                        IsEnabledDepartment = companyResult.customSettings
                        .Where(x => x.setting == "useChargeToDept")
                        .ToList().FirstOrDefault().value.ToLower() == "true" ? true : false;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
