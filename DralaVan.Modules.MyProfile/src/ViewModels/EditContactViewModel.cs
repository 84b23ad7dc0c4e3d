/*
 * Backs a screen for editing an employee's personal and work contact details and address.
 * Navigation supplies a PersonModel, and Initialize picks the legal entity relationship and
 * assignment that match the selected client and employee, then copies their values into bindable
 * properties. Setting ZipCode starts a lookup that fills City, State and County. Saving builds
 * fresh models from the edited fields and runs two FluentValidation validators on them. Failures
 * are mapped onto the matching IsValid and ValidationMessage properties; if there are none, the
 * update is sent through the APIM client.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using FluentValidation.Results;
using Newtonsoft.Json;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Modules.MyProfile.Validations;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Person;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Refit;
using System.Net;
using System.Windows.Input;

namespace DralaVan.Modules.MyProfile.ViewModels;

[QueryProperty("Person", "PersonDataModel")]
public partial class EditContactViewModel : ViewModelBase, IQueryAttributable
{
	/// <summary>
	/// Used only by ValidateContactModel to send the contact update.
	/// </summary>
	private readonly IEmployeeProfile _employeeProfileApi;
	/// <summary>
	/// Built from the HCM client and used only for the ZIP code lookup.
	/// </summary>
	private readonly IEmployeeProfile _employeeProfileHCMApi;
	private readonly IAppUtil _appUtil;
	private readonly ILogger _logger;
	private readonly IAlertsHelper _alertsHelper;
	private readonly IToast _toastHelper;
	private readonly IAuthenticatedApimClient _apimClient;
	private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
	private readonly IActivityIndicator _activityIndicator;
	private EmployeeContactValidator _employeeContactValidator;
	private AssignmentValidator _assignmentValidator;
	/// <summary>
	/// Set by LoadData; its Id and TenantId identify the person in the update request.
	/// </summary>
	private PersonModel CurrentPerson;
	/// <summary>
	/// This and currentRelationship are set only by Initialize when a PersonDataModel exists, and
	/// supply the ids that SaveData copies into the outgoing models.
	/// </summary>
	private Assignment currentAssignment;
	private LegalEntityRelationship currentRelationship;
	/// <summary>
	/// Holds the last ZIP value sent to the lookup so that the same value, compared ignoring case,
	/// is not looked up again.
	/// </summary>
	private string _zipCodeLastChecked;

	[ObservableProperty]
	private PersonModel _personDataModel;

	[ObservableProperty]
	private RefreshObject _refreshObj;

	[ObservableProperty]
	private bool _isPersonalContactEditAllowed;

	[ObservableProperty]
	private bool _isWorkContactEditAllowed;

	[ObservableProperty]
	private string _homeEmail;

	[ObservableProperty]
	private string _homeEmailValidationMessage;

	[ObservableProperty]
	private bool _isValidHomeEmail;

	[ObservableProperty]
	private string _workEmail;

	[ObservableProperty]
	private bool _IsValidWorkEmail;

	[ObservableProperty]
	private string _workEmailValidationMessage;

	[ObservableProperty]
	private string _homePhone;

	[ObservableProperty]
	private bool _isValidHomePhone;

	[ObservableProperty]
	private string _homePhoneValidationMessage;

	[ObservableProperty]
	private string _workPhone;

	[ObservableProperty]
	private bool _isValidWorkPhone;

	[ObservableProperty]
	private string _workPhoneValidationMessage;

	[ObservableProperty]
	private string _workExtension;

	[ObservableProperty]
	private bool _isValidWorkExtension;

	[ObservableProperty]
	private string _workExtensionValidationMessage;

	[ObservableProperty]
	private string _mobilePhone;

	[ObservableProperty]
	private bool _isValidMobilePhone;

	[ObservableProperty]
	private string _mobilePhoneValidationMessage;

	[ObservableProperty]
	private string _addressLine1;

	[ObservableProperty]
	private bool _isValidAddressLine1;

	[ObservableProperty]
	private string _addressLine1ValidationMessage;

	[ObservableProperty]
	private string _suite;

	[ObservableProperty]
	private string _addressLine2;

	/// <summary>
	/// Kept as a plain field because the ZipCode property below needs its own setter to start the
	/// lookup.
	/// </summary>
	private string _zipCode;

	[ObservableProperty]
	private bool _isValidZipCode;

	[ObservableProperty]
	private string _zipCodeValidationMessage;

	[ObservableProperty]
	private string _city;

	[ObservableProperty]
	private bool _isValidCity;

	[ObservableProperty]
	private string _cityValidationMessage;

	[ObservableProperty]
	private bool _isValidState;

	[ObservableProperty]
	private string _stateValidationMessage;

	[ObservableProperty]
	private string _state;

	[ObservableProperty]
	private string _county;

	[ObservableProperty]
	private string _country;

	[ObservableProperty]
	private bool _isValidCountry;

	[ObservableProperty]
	private string _countryValidationMessage;

	[ObservableProperty]
	private bool _isValidRecord;

	public string ZipCode
	{
		get { return _zipCode; }
		set
		{
			SetProperty(ref _zipCode, value);

			// The flag is raised before the call because FillCityStateUsingZip does nothing while
			// it is false. The returned task is not awaited, so the setter returns before the
			// lookup finishes.
			ShouldCheckZip = true;
			FillCityStateUsingZip();
		}
	}

	public bool ShouldCheckZip { get; set; }

	public ICommand RetryCommand { get; set; }
	public ICommand SaveChangesCommand { get; }

	public ICommand FillCityStateUsingZipCommand
	{
		// Each read of this property builds a new Command around the same lookup.
		get => new Command(async () => await FillCityStateUsingZip());
	}

	public EditContactViewModel(IAuthenticatedApimClient apimClient,
		IActivityIndicator activityIndicator,
		IAppUtil appUtil,
		ILogger logger,
		IAlertsHelper alertsHelper,
		IToast toastHelper,
		IMobileAuthHcmClient mobileAuthHcmClient)
	{
		_apimClient = apimClient;
		_appUtil = appUtil;
		_logger = logger;
		_alertsHelper = alertsHelper;
		_toastHelper = toastHelper;
		_activityIndicator = activityIndicator;
		_employeeProfileApi = _apimClient.CreateService<IEmployeeProfile>();
		_employeeContactValidator = new EmployeeContactValidator();
		_assignmentValidator = new AssignmentValidator();
		RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
		// Both permission flags are read once, when the view model is constructed.
		IsPersonalContactEditAllowed = _appUtil.AuthorizedAccess.HasESSEditPersonalContact;
		IsWorkContactEditAllowed = _appUtil.AuthorizedAccess.HasInitiateContactWorkflow;
		SaveChangesCommand = new Command(async () => await SaveData());
		ShouldCheckZip = false;
		_mobileAuthHcmClient = mobileAuthHcmClient;
		_employeeProfileHCMApi = _mobileAuthHcmClient.CreateService<IEmployeeProfile>();
	}

	public async Task Initialize()
	{
		ResetValidations();
		if (PersonDataModel != null)
		{
			// First throws if no relationship matches the selected client, or no assignment
			// matches the selected employee.
			currentRelationship = PersonDataModel.LegalEntityRelationships.First(d => d.xref.clientId == _appUtil.SelectedClient.ClientId);
			currentAssignment = currentRelationship.assignments.First(c => c.xref.employeeUid == _appUtil.SelectedClient.EmployeeUid);
			await LoadData(PersonDataModel);
		}
		else
		{
			await LoadData(new PersonModel());
		}
	}

	private async Task LoadData(PersonModel personModel)
	{
		// Without a valid session, the login page is shown and none of the fields are filled.
		if (!await _appUtil.HasValidSession())
		{
			await _appUtil.ShowLoginPage();
			return;
		}

		var personelRelation = personModel.LegalEntityRelationships.First(d => d.xref.clientId == _appUtil.SelectedClient.ClientId);
		// This local hides the field of the same name, so loading never changes the assignment
		// that SaveData uses for its id.
		var currentAssignment = personelRelation.assignments.First(c => c.xref.employeeUid == _appUtil.SelectedClient.EmployeeUid);

		HomeEmail = personModel.HomeEmail;

		WorkEmail = currentAssignment.workEmail;
		HomePhone = personModel.homePhone;
		WorkPhone = currentAssignment.workPhone;
		WorkExtension = currentAssignment.workContactPhone?.extension;
		MobilePhone = personModel.mobilePhone;

		AddressLine1 = personModel.PrimaryAddress.addressLine1;
		Suite = personModel.PrimaryAddress.suite;
		AddressLine2 = personModel.PrimaryAddress.addressLine2;
		City = personModel.PrimaryAddress.city;
		State = personModel.PrimaryAddress.state;
		// A ZIP of "12345" with plus-four "6789" becomes "12345-6789". Because the setter starts a
		// lookup, ValidateZip rejects that ten-character value and no lookup is made. A bare
		// "12345" is looked up.
		ZipCode = !string.IsNullOrWhiteSpace(personModel.PrimaryAddress.zipcodePlusFour)
				? $"{personModel.PrimaryAddress.zipcode}-{personModel.PrimaryAddress.zipcodePlusFour}"
				: personModel.PrimaryAddress.zipcode;
		County = personModel.PrimaryAddress.county;
		Country = personModel.PrimaryAddress.country;
		CurrentPerson = personModel;

		RefreshObj.DataRefresh = false;
		RefreshObj.IsNoRecordsTextVisible = true;
	}

	private async Task SaveData()
	{
		if (!await _appUtil.HasValidSession())
		{
			await _appUtil.ShowLoginPage();
			return;
		}
		try
		{
			// These new objects carry only the edited fields and the existing ids. Their only use
			// is to give the validators something to check.
			PersonModel personModel = new PersonModel();
			Assignment assignment = new Assignment();
			LegalEntityRelationship legalEntityRelationship = new LegalEntityRelationship();
			legalEntityRelationship.tenantId = _appUtil.TenantId;
			legalEntityRelationship.assignments = new List<Assignment>();
			legalEntityRelationship.id = currentRelationship?.id;
			assignment.id = currentAssignment?.id;
			personModel.HomeEmail = HomeEmail;
			assignment.workEmail = WorkEmail;
			personModel.PrimaryAddress = new PrimaryAddress();
			personModel.PrimaryAddress.addressLine1 = AddressLine1;
			personModel.PrimaryAddress.addressLine2 = AddressLine2;
			personModel.PrimaryAddress.city = City;
			personModel.PrimaryAddress.state = State;
			// The combined ZIP is split back into two parts: "12345-6789" gives zipcode "12345"
			// and, via Substring(6), plus-four "6789". A null ZipCode gives zipcode "" and a null
			// plus-four.
			personModel.PrimaryAddress.zipcode = ZipCode is not null ? ZipCode?.Length > 5 ? ZipCode?.Substring(0, 5) : ZipCode : "";
			personModel.PrimaryAddress.zipcodePlusFour = ZipCode?.Length > 5 ? ZipCode?.Substring(6) : null;
			personModel.PrimaryAddress.suite = Suite;
			personModel.PrimaryAddress.country = Country;
			personModel.PrimaryAddress.county = County;

			// Formatting characters are stripped, so "(555) 123-4567" becomes "5551234567", giving
			// area code "555" and number "1234567". A value shorter than three characters becomes
			// the area code with an empty number, and is left for the validators to check.
			var phoneToSave = WorkPhone?.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace("|", "");
			// If the work phone is empty after stripping, workPhone and workContactPhone stay null
			// on the assignment.
			if (!string.IsNullOrEmpty(phoneToSave))
			{
				assignment.workPhone = phoneToSave;
				// An existing phone type is kept; otherwise "Work" is used. The country code is
				// always "1".
				assignment.workContactPhone = new WorkContactPhone()
				{
					areaCode = phoneToSave?.Substring(0, Math.Min(3, phoneToSave.Length)),
					number = phoneToSave?.Substring(Math.Min(3, phoneToSave.Length)),
					isActive = true,
					type = currentAssignment?.workContactPhone is not null
					? currentAssignment?.workContactPhone?.type
					: "Work",
					countryCode = "1",
					extension = WorkExtension
				};
			}
			personModel.homePhone = HomePhone;
			personModel.mobilePhone = MobilePhone;
			legalEntityRelationship.assignments.Add(assignment);
			personModel.LegalEntityRelationships = new List<LegalEntityRelationship>()
			{legalEntityRelationship};

			// ValidateContactModel is async void, so SaveData returns before validation or the
			// upload has finished. Errors raised after its first await are handled inside that
			// method, not by the catch below.
			ValidateContactModel(personModel, assignment);
		}
		catch (Exception e)
		{
			_logger.LogToConsole("#Save Data Error: \n" + e.Message + "\n");
		}
	}

	/// <summary>
	/// Runs both validators. If either reports failures, it shows them and stops. Otherwise it
	/// builds a ContactInfoEdit request and sends it. The activity indicator is hidden in finally
	/// on every path.
	/// </summary>
	private async void ValidateContactModel(PersonModel model, Assignment assignment)
	{
		try
		{
			_activityIndicator.ShowActivityIndicator();
			// Earlier failure flags and messages are cleared first, so only the current round's
			// errors show.
			ResetValidations();
			var employeeContactValidator = _employeeContactValidator.Validate(model);
			var AssignmentValidator = _assignmentValidator.Validate(assignment);
			if (employeeContactValidator.Errors.Count > 0 || AssignmentValidator.Errors.Count > 0)
			{
				foreach (var validationFailure in employeeContactValidator.Errors.Union(AssignmentValidator.Errors))
				{
					// A failure whose PropertyName is "City" sets IsValidCity to false and
					// CityValidationMessage to its message. Names with no matching property are
					// skipped by the null-conditional call.
					this.GetType().GetProperty("IsValid" + validationFailure.PropertyName)?.SetValue(this, false);
					this.GetType().GetProperty(validationFailure.PropertyName + "ValidationMessage")?.SetValue(this, validationFailure.ErrorMessage);
				}
			}
			else
			{
				// Home and mobile numbers get the same character stripping as the work phone, so
				// "(555) 123-4567" becomes "5551234567".
				var homePhone = HomePhone?.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace("|", "");
				var mobilePhone = MobilePhone?.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace("|", "");

				// The relationships, including the work phone and email, come from the model that
				// passed validation. The address is rebuilt from the current fields using the same
				// ZIP split as SaveData.
				var viewModel = new ContactInfoEdit
				{
					id = CurrentPerson.Id,
					tenantId = CurrentPerson.TenantId,
					legalEntityRelationships = model.LegalEntityRelationships,
					homeEmail = HomeEmail,
					primaryAddress = new PrimaryAddress
					{
						addressLine1 = AddressLine1,
						addressLine2 = AddressLine2,
						city = City,
						state = State,
						zipcode = ZipCode?.Length > 5 ? ZipCode?.Substring(0, 5) : ZipCode,
						zipcodePlusFour = ZipCode?.Length > 5 ? ZipCode?.Substring(6) : null,
						suite = Suite,
						country = Country,
						county = County
					}
				};
				// The first three digits become the area code. Substring(0, 3) throws on a shorter
				// string, which would end in the general catch below.
				if (!string.IsNullOrEmpty(mobilePhone))
				{
					viewModel.mobileContactPhone = new MobileContactPhone
					{
						areaCode = mobilePhone?.Substring(0, 3),
						number = mobilePhone?.Substring(3),
						countryCode = PersonDataModel.MobileContactPhone?.countryCode ?? null,
						extension = PersonDataModel.MobileContactPhone?.extension ?? null,
						type = PersonDataModel.MobileContactPhone?.type ?? "Mobile"
					};
				}
				if (!string.IsNullOrEmpty(homePhone))
				{
					viewModel.homeContactPhone = new HomeContactPhone
					{
						areaCode = homePhone?.Substring(0, 3),
						number = homePhone?.Substring(3),
						countryCode = PersonDataModel.HomeContactPhone?.countryCode ?? null,
						extension = PersonDataModel.HomeContactPhone?.extension ?? null,
						type = PersonDataModel.HomeContactPhone?.type ?? "Home"
					};
				}
				var editResult = await _employeeProfileApi.UpdateContactInfo(_appUtil.TenantId, _appUtil.PersonId, viewModel);
				// Only a 200 OK response counts as success. Any other status shows the generic
				// error alert.
				if (editResult.StatusCode == HttpStatusCode.OK)
				{
					_toastHelper.ShowToast(TextHelper.GetText("ContactInformationUpdated"), true);
					_logger.TrackEvent("Tasks: Contact information update Success");
					await GoBackAndRefresh();
				}
				else
				{
					await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
				}
			}
		}
		catch (AppNetworkError)
		{
			// Network failures get a connection alert instead of the generic error, and are not
			// reported to the logger.
			await _alertsHelper.DisplayAlertAsync(
				ResourceHelper.GetText("ConnectionFailed"),
				ResourceHelper.GetText("NoConnection"),
				ResourceHelper.GetText("Ok"));
		}
		catch (Exception e)
		{
			_logger.ReportException(e);
			_activityIndicator.HideActivityIndicator();
			await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
		}
		finally
		{
			_activityIndicator.HideActivityIndicator();
		}
	}

	private async Task FillCityStateUsingZip()
	{
		// Runs only when the setter has raised ShouldCheckZip and the value differs from the last
		// one checked.
		if (ShouldCheckZip && string.Compare(_zipCodeLastChecked, ZipCode, true) != 0)
		{
			// The value is recorded before validation, so an incomplete or invalid ZIP is not
			// checked again until it changes.
			_zipCodeLastChecked = ZipCode;
			if (!ValidateZip() || string.IsNullOrWhiteSpace(ZipCode))
			{
				return;
			}

			try
			{
				// A missing EmployeeUid is sent as the default value.
				var response = await _employeeProfileHCMApi.CheckZipCode(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.GetValueOrDefault(), ZipCode);
				// Cleared once any response arrives. An exception thrown by the call leaves the
				// flag set.
				ShouldCheckZip = false;
				if (response.StatusCode == HttpStatusCode.OK)
				{
					// The response body is parsed with Newtonsoft.Json. A null result leaves City,
					// State and County unchanged.
					var locationAddress = JsonConvert.DeserializeObject<ZipCodeModel>(await response.Content.ReadAsStringAsync());
					if (locationAddress != null)
					{
						City = locationAddress.City;
						State = locationAddress.State;
						County = locationAddress.CountyName;
					}
				}
			}
			catch (AppNetworkError ane)
			{
				// Network errors during the lookup are only reported; the user sees no alert.
				_logger.ReportException(ane);
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
				await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
			}
		}
	}

	/// <summary>
	/// Returns true only for exactly five numeric characters, so "12345-" is trimmed to "12345" and
	/// passes, while "12345-6789" fails.
	/// </summary>
	private bool ValidateZip()
	{
		if (!string.IsNullOrWhiteSpace(ZipCode) && ZipCode.EndsWith("-", StringComparison.InvariantCulture))
		{
			// Assigning through ZipCode goes through its setter, which raises ShouldCheckZip again
			// and starts a lookup for the trimmed value.
			ZipCode = ZipCode.TrimEnd('-');
		}

		return ZipCode.Length == 5 && ZipCode.All(char.IsNumber);
	}

	/// <summary>
	/// Marks every listed field as valid and clears the listed messages. Validation and Initialize
	/// call it before showing new results.
	/// </summary>
	private void ResetValidations()
	{
		IsValidCity = IsValidAddressLine1 = IsValidState = IsValidZipCode = IsValidHomeEmail =
			IsValidWorkEmail = IsValidMobilePhone = IsValidHomePhone = IsValidWorkPhone =
			IsValidWorkExtension = IsValidCountry = true;
		AddressLine1ValidationMessage = CityValidationMessage = StateValidationMessage =
			WorkExtensionValidationMessage = WorkPhoneValidationMessage = HomePhoneValidationMessage =
			MobilePhoneValidationMessage = WorkEmailValidationMessage = HomeEmailValidationMessage =
			CountryValidationMessage = null;
		RefreshObj.DataRefresh = false;
	}

	#region Navigation

	/// <summary>
	/// The "Person" entry from the navigation query becomes PersonDataModel. A missing key throws
	/// and is reported. A value that is not a PersonModel becomes null, so Initialize loads an
	/// empty model.
	/// </summary>
	public void ApplyQueryAttributes(IDictionary<string, object> query)
	{
		try
		{
			PersonDataModel = query["Person"] as PersonModel;
			// Initialize is not awaited, so this method returns before the fields are filled.
			Initialize();
		}
		catch (Exception e)
		{
			_logger.ReportException(e);
		}
	}

	#endregion
}
