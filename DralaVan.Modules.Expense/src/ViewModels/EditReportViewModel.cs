/*
 * Edits the title and description of one expense report handed in through navigation and saves the
 * result for the currently selected client. Initialize copies the report's fields into the
 * bindable ReportTitle and Description, so it must run before SaveReportCommand can work.
 * SaveReport checks the title rule, writes the edits back onto the same report object and sends it
 * to the expense service. On an OK response it raises the shared refresh flag, sends an "Invoke
 * Loader" message and navigates back with the new values.
 */
using Prism.Commands;
using System;
using System.Net;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Shared.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.ViewModels
{
    public class EditReportViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private bool _hasBackButton;
        private readonly IAuthenticatedApimClient _expenseClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAlertsHelper _alertsHelper;
        /// <summary>
        /// Proxy built once in the constructor from the authenticated client; every save goes
        /// through it.
        /// </summary>
        private IExpense _expenseService;
        private string _reportTitle;
        private string _description;
        private ExpenseReport _selectedReport;

        public EditReportViewModel(
            INavigationService navigationService,
            IAppUtil appUtil,
            ILogger logger,
            IAuthenticatedApimClient expenseClient,
            IAlertsHelper alertsHelper) : base(navigationService)
        {

            _navigationService = navigationService;
            _expenseClient = expenseClient;
            _appUtil = appUtil;
            _logger = logger;
            _alertsHelper = alertsHelper;
            _expenseService = _expenseClient.CreateService<IExpense>();

            HasBackButton = true;
            GoBackCommand = new DelegateCommand(GoBack);
            SaveReportCommand = new DelegateCommand(SaveReport);

            // The ReportTitle initializer runs before the constructor body, so its Validations
            // collection already exists when the required-name rule is added here.
            AddValidationRules();
        }

        public bool HasBackButton
        {
            get => _hasBackButton;
            set => SetProperty(ref _hasBackButton, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public DelegateCommand GoBackCommand { get; }
        public DelegateCommand SaveReportCommand { get; }
        public ExpenseReport SelectedReport
        {
            get => _selectedReport;
            set => SetProperty(ref _selectedReport, value);
        }
        /// <summary>
        /// The title is wrapped so the required-name rule and its message travel with the value;
        /// the entered text lives in Value.
        /// </summary>
        public Shared.Validators.ValidatableObject<string> ReportTitle { get; set; } = new Shared.Validators.ValidatableObject<string>();

        private void AddValidationRules()
        {
            ReportTitle.Validations.Add(new Shared.Validators.IsNotNullOrEmptyRule<string> { ValidationMessage = TextHelper.GetText("RequiredReportName") });
        }

        /// <summary>
        /// Only the title is checked; an empty or null description is accepted.
        /// </summary>
        private Boolean AreFieldsValid()
        {
            return ReportTitle.Validate();
        }

        private async void SaveReport()
        {
           
                try
                {
                    if (AreFieldsValid())
                    {
                        // The edits go onto the report object received from navigation before the
                        // request, so if the save fails or throws that object still holds the
                        // edited values.
                        SelectedReport.Title = ReportTitle.Value;
                        SelectedReport.Description = Description;
                        var saveResponse = await _expenseService.SaveExpenseReport(_appUtil.SelectedClient.ClientId, SelectedReport);
                        // Any status other than OK leaves the page open with no message to the
                        // user.
                        if (saveResponse.StatusCode == HttpStatusCode.OK)
                        {
                            // The "UpdateReport" entry carries an empty string; it is passed back
                            // together with the new title and description.
                            var navparams = new NavigationParameters { { "UpdateReport", string.Empty }, { "Title", ReportTitle.Value }, { "Description", Description } };
                            // The flag is kept on the shared IAppUtil, so it outlives this page.
                            _appUtil.ShouldRefreshExpenseReports = true;
                            // Subscribers registered for "Invoke Loader" with this view model type
                            // as sender receive this.
                            MessagingCenter.Send<EditReportViewModel>(this, "Invoke Loader");
                            GoBackAndRefresh(navparams);
                        }
                    }
                }
                catch (Exception e)
                {
                    _logger.ReportException(e);
                }
        }
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            try
            {
                // Prism's GetValue returns null when "selectedReport" is absent; the next line
                // then throws, the exception is logged, and the title and description stay empty.
                SelectedReport = parameters.GetValue<ExpenseReport>("selectedReport");
                ReportTitle.Value = SelectedReport.Title;
                Description = SelectedReport.Description;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        private async void GoBack()
        {
            try
            {
                await _navigationService.GoBackAsync();
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        private async void GoBackAndRefresh(NavigationParameters navParams)
        {
            // This method has no try block, and because it is async void, SaveReport's catch does
            // not see its exceptions.
            await _navigationService.GoBackAsync(navParams);
        }
    }
}
