/*
 * A form that edits an employee's first, last, middle and legal first names and saves them through
 * the profile API. Shell navigation delivers the employee model and person id to
 * ApplyQueryAttributes, which stores them and starts Initialize to copy the names into bindable
 * properties. SaveChangesCommand runs SaveChanges, which wraps ValidatePersonalModel. That method
 * fills the shared _personName object, reports validator errors back into the IsValid and
 * ValidationMessage properties, and on an OK response navigates back with ShouldRefresh set.
 */
using System.Windows.Input;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Shared;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.MyProfile.Validations;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Shared.Models.Person;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Modules.MyProfile.Helpers;
using system = System;

namespace DralaVan.Modules.MyProfile.ViewModels
{
    [QueryProperty("EmployeePersonalModel", "EmployeePersonalModel")]
    [QueryProperty("PersonID", "PersonId")]
    public partial class EditPersonalInfoViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IEmployeeProfile _employeeProfileApi;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IToast _toastHelper;
        private readonly IActivityIndicator _activityIndicator;

        /// <summary>
        /// Set from navigation and read only by Initialize to load the fields.
        /// </summary>
        [ObservableProperty] public EmployeePersonalModel _employeePersonalModel;
        private EmployeePersonalValidator _validator;
        /// <summary>
        /// One edit object reused on every save and overwritten from the bound fields each time, so
        /// it holds nothing between saves beyond the legal name object.
        /// </summary>
        private PersonNameEdit _personName;

        [ObservableProperty]
        private string _firstName;

        [ObservableProperty]
        private bool _isValidFirstName;

        [ObservableProperty]
        private string _firstNameValidationMessage;

        [ObservableProperty]
        private string _lastName;

        [ObservableProperty]
        private bool _isValidLastName;

       [ObservableProperty]
       private string _lastNameValidationMessage;

        [ObservableProperty]
        private string _legalFirstName;

        [ObservableProperty]
        private string _middleName;

        [ObservableProperty]
        private bool _updateWarningVisible;

        /// <summary>
        /// Parsed as a Guid when saving, so it must hold a Guid string by then.
        /// </summary>
        [ObservableProperty]
        public string _personId;

        /// <summary>
        /// False until a save succeeds; ResetValidations sets it back to false at the start of each
        /// load or save.
        /// </summary>
        public bool ShouldRefresh { get; set; }

        public EditPersonalInfoViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil, ILogger logger, IAlertsHelper alertsHelper, IToast toastHelper, IAuthenticatedApimClient apimClient, IActivityIndicator activityIndicator)
        {
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _apimClient = apimClient;
            _appUtil = appUtil;
            _logger = logger;
            _alertsHelper = alertsHelper;
            _toastHelper = toastHelper;
            // The profile API proxy comes from the authenticated APIM client rather than being
            // injected directly.
            _employeeProfileApi = _apimClient.CreateService<IEmployeeProfile>();
            _activityIndicator = activityIndicator;
            // The lambda lets the command run the async save; any error SaveChanges does not catch
            // is not observed by the command.
            SaveChangesCommand = new Command(async () => { await SaveChanges(); });
            _validator = new EmployeePersonalValidator();
            _personName = new PersonNameEdit();
            _personName.LegalName = new LegalNameEdit(); 
            ShouldRefresh = false;
        }

        public ICommand SaveChangesCommand { get; set; }

        /// <summary>
        /// Session failure sends the user to login and skips loading; errors are logged, not
        /// rethrown, because the caller does not await this.
        /// </summary>
        public async Task Initialize()
        {
            try
            {
                UpdateWarningVisible = true;
                if (!await _appUtil.HasValidSession())
                {
                    await _appUtil.ShowLoginPage();
                    return;
                }
                // Clears error flags and messages left from an earlier visit before the fields are
                // filled.
                ResetValidations();
                if (EmployeePersonalModel is not null)
                {
                    LoadData(EmployeePersonalModel);
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Reads model.Name without a null check; a null Name throws here and, from Initialize, is
        /// logged.
        /// </summary>
        public void LoadData(EmployeePersonalModel model)
        {
            FirstName = model.Name.FirstName;
            LastName = model.Name.LastName;
            MiddleName = model.Name.MiddleName;
            LegalFirstName = model.Name.LegalFirstName;
        }

        /// <summary>
        /// The session check sits outside the try, so an exception from it is not caught or alerted
        /// here.
        /// </summary>
        private async Task SaveChanges()
        {
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            try
            {
                _activityIndicator?.ShowActivityIndicator();
                await ValidatePersonalModel(EmployeePersonalModel);
                // The success and failure paths inside ValidatePersonalModel already hide the
                // indicator. This call covers the validation-error return; the exceptions that
                // method logs come on to the catches below.
                _activityIndicator?.HideActivityIndicator();
            }
            catch (AppNetworkError)
            {
                _activityIndicator?.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _activityIndicator.HideActivityIndicator();
                await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
            }
        }

        /// <summary>
        /// The model argument is not read; all values come from the bound properties.
        /// </summary>
        private async Task ValidatePersonalModel(EmployeePersonalModel model)
        {
            try
            {
                ResetValidations();
                _personName.FirstName = FirstName;
                _personName.LastName = LastName;
                _personName.MiddleName = MiddleName;
                if (!string.IsNullOrWhiteSpace(LegalFirstName))
                {
                    (_personName.LegalName ??= new LegalNameEdit()).FirstName = LegalFirstName;
                }
                else
                {
                    // An empty or whitespace legal first name sends no legal name object at all.
                    // Once cleared, _personName.LegalName is created again when a legal name is
                    // typed on a later save.
                    _personName.LegalName = null;
                }
                // Validation runs before any network call, so invalid input never reaches the API.
                var validationResult = _validator.Validate(_personName);
                if (validationResult.Errors.Count > 0)
                {

                    foreach (var error in validationResult.Errors)
                    {
                        // Maps each error to view-model properties by naming convention, e.g. an
                        // error on "LastName" sets IsValidLastName to false and
                        // LastNameValidationMessage to its text. A PropertyName with no matching
                        // property, such as a nested path, is skipped by the null-conditional.
                        GetType().GetProperty("IsValid" + error.PropertyName)?.SetValue(this, false);
                        GetType().GetProperty(error.PropertyName + "ValidationMessage")?.SetValue(this, error.ErrorMessage);
                    }
                    return;
                }
                // new Guid throws FormatException on a null or malformed tenant or person id. That
                // is caught below, logged, and passed on to SaveChanges, which shows the alert.
                var updatePersonalInfoResponse = await _employeeProfileApi.UpdatePersonInfo(new Guid(_appUtil.TenantId), new Guid(PersonId), _personName);
                // Only 200 counts as success; any other status, including other 2xx codes, shows
                // the generic error alert and stays on the page.
                if(updatePersonalInfoResponse.StatusCode == HttpStatusCode.OK)
                {
                    _activityIndicator.HideActivityIndicator();
                    _toastHelper.ShowToast(TextHelper.GetText("EmployeeInformationUpdated"), true, true, false);
                    _logger.TrackEvent(("Tasks: Employee information update Success"));
                    ShouldRefresh = true;
                    // ShouldRefresh is set to true just before this, so it is already true during
                    // the back navigation.
                    await base.GoBackAndRefresh(
                                new system.Collections.Generic.Dictionary<string, object> { { "DoNotRefreshOnBackNavigation", false } }
                            );
                }
                else
                {
                    _activityIndicator.HideActivityIndicator();
                    await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
                }
            }
            catch (NullReferenceException ex)
            {
                // Logged and rethrown without resetting validations, unlike the general case
                // below.
                _logger.ReportException(ex);
                throw;
            }
            catch (Exception ex)
            {
                // Clears field error flags and ShouldRefresh before the exception reaches
                // SaveChanges.
                ResetValidations();
                _logger.ReportException(ex);
                throw;
            }
        }

        /// <summary>
        /// Every field is marked valid with no message; validation failures then mark only the
        /// fields they name.
        /// </summary>
        private void ResetValidations()
        {
            IsValidFirstName = IsValidLastName = true;
            FirstNameValidationMessage = LastNameValidationMessage = null;
            ShouldRefresh = false;
        }

        /// <summary>
        /// Reads the query dictionary directly; a missing key throws KeyNotFoundException, which is
        /// logged and leaves Initialize unrun.
        /// </summary>
        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            try
            {
                // The as casts yield null for values of the wrong type instead of throwing.
                EmployeePersonalModel = query["EmployeePersonalModel"] as EmployeePersonalModel;
                PersonId = query["PersonID"] as string;
                // Not awaited, so this method returns before the session check and field loading
                // finish.
                Initialize();
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }
}
