using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Employee;
using DralaVan.Shared.Models.Person;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.MyProfile.ViewModels;

/// <summary>
/// The signed-in employee's profile (GetEmployeeProfile): photo, name, job, contact, address and the
/// pending workflows of each section; the entry to the profile's edit, pending, emergency contact,
/// immunization and points screens.
/// </summary>
public partial class MyProfileViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IEmployeeProfile _employeeProfileApi;
    private readonly IImmunization _immunizationApi;
    private EmployeeProfileWithWorkflowInfoModel _profile;
    private EmployeePointsSummary _pointsSummary;

    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private bool _hasMyData;
    [ObservableProperty] private bool _isSkillsWorkflowEnabled;
    [ObservableProperty] private bool _isPendingEmployeeInfo;
    [ObservableProperty] private string _infoPendingWarning;
    [ObservableProperty] private bool _isPendingPersonalInfo;
    [ObservableProperty] private bool _isPendingPersonalContactInfo;
    [ObservableProperty] private bool _isPendingWorkContactInfo;
    [ObservableProperty] private bool _isPendingContactInfo;
    [ObservableProperty] private string _profilePictureUrl;
    [ObservableProperty] private View _profileImage2;
    [ObservableProperty] private string _profilePictureUrl2;
    [ObservableProperty] private bool _hasEmployeeProfilePictureEdit;
    [ObservableProperty] private string _myName;
    [ObservableProperty] private string _jobTitle;
    [ObservableProperty] private string _employedSince;
    [ObservableProperty] private bool _isEditEmployeeInfoAllowed;
    [ObservableProperty] private bool _hasInitiatePersonalWorkflow;
    [ObservableProperty] private bool _isEditContactAllowed;
    [ObservableProperty] private string _homeEmail;
    [ObservableProperty] private string _workEmail;
    [ObservableProperty] private string _mobilePhone;
    [ObservableProperty] private string _address;
    [ObservableProperty] private bool _hasEmergencyContacts;
    [ObservableProperty] private bool _hasImmunization;
    [ObservableProperty] private bool _hasPoints;
    [ObservableProperty] private decimal _pointsBalance;

    public ICommand PhotoErrorCommand { get; }

    public MyProfileViewModel(IAuthenticatedApimClient apimClient, IAppUtil appUtil, ILogger logger, IAlertsHelper alertsHelper)
    {
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _employeeProfileApi = apimClient.CreateService<IEmployeeProfile>();
        _immunizationApi = apimClient.CreateService<IImmunization>();
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        // A photo that fails to load falls back to the initials-less placeholder (no picture).
        PhotoErrorCommand = new Command(() => ProfilePictureUrl = null);
    }

    public async Task OnAppearingAsync()
    {
        if (DoNotRefreshOnBackNavigation && HasMyData)
        {
            DoNotRefreshOnBackNavigation = false;
            return;
        }
        await LoadProfile();
    }

    public async Task LoadProfile()
    {
        if (!await _appUtil.HasValidSession())
        {
            await _appUtil.ShowLoginPage();
            return;
        }
        try
        {
            IsBusy = true;
            RefreshObj.DataRefresh = true;
            var client = _appUtil.SelectedClient;
            var response = await _employeeProfileApi.GetEmployeeProfile(client.CompanyId.ToString(), client.ClientId.ToString(), client.EmployeeUid.ToString());
            if (response.StatusCode != HttpStatusCode.OK)
            {
                HasMyData = false;
                RefreshObj.IsNoDataFound = true;
                return;
            }
            _profile = JsonConvert.DeserializeObject<EmployeeProfileWithWorkflowInfoModel>(await response.Content.ReadAsStringAsync());
            // The person and tenant ids of the profile key the hcmcore edits and the emergency
            // contact delete.
            _appUtil.PersonId = _profile.PersonId ?? _profile.PersonData?.Id;
            _appUtil.TenantId = _profile.TenantId ?? _profile.PersonData?.TenantId;
            ShowProfile(_profile);
            HasMyData = true;
            await LoadSections();
        }
        catch (AppNetworkError)
        {
            HasMyData = false;
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("ConnectionFailed"), ResourceHelper.GetText("NoConnection"), ResourceHelper.GetText("Ok"));
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasMyData = false;
            RefreshObj.IsNoDataFound = true;
        }
        finally
        {
            RefreshObj.DataRefresh = false;
            IsBusy = false;
        }
    }

    private void ShowProfile(EmployeeProfileWithWorkflowInfoModel profile)
    {
        var access = _appUtil.AuthorizedAccess;
        var person = profile.PersonData;
        var assignment = person?.LegalEntityRelationships?
            .FirstOrDefault(r => r.xref?.clientId == _appUtil.SelectedClient.ClientId)?.assignments?
            .FirstOrDefault(a => a.xref?.employeeUid == _appUtil.SelectedClient.EmployeeUid);

        ProfilePictureUrl = !string.IsNullOrEmpty(profile.ProfilePicture) ? profile.ProfilePicture : person?.photoUrl;
        HasEmployeeProfilePictureEdit = access?.HasEmployeeProfilePictureEdit ?? false;
        MyName = $"{person?.firstName} {person?.lastName}".Trim();
        JobTitle = assignment?.jobTitle?.title;
        var hired = assignment?.reHireDate ?? assignment?.hireDate;
        EmployedSince = hired.HasValue ? $"{TextHelper.GetText("EmployedSince")} {hired.Value:MM/dd/yyyy}" : null;
        HomeEmail = person?.HomeEmail;
        WorkEmail = assignment?.workEmail;
        MobilePhone = person?.mobilePhone;
        var address = person?.PrimaryAddress;
        Address = address == null ? null : string.Join(", ", new[] { address.addressLine1, address.addressLine2, address.city, $"{address.state} {address.zipcode}".Trim() }
            .Where(s => !string.IsNullOrWhiteSpace(s)));

        IsPendingPersonalInfo = IsPending(profile.HasLegacyWorkflows, profile.PersonalInformationCheckpointData, profile.PersonalInformationProcessData);
        IsPendingPersonalContactInfo = IsPending(profile.HasLegacyWorkflows, profile.PersonalContactCheckpointData, profile.PersonalContactProcessData);
        IsPendingWorkContactInfo = IsPending(profile.HasLegacyWorkflows, profile.WorkContactCheckpointData, profile.WorkContactProcessData);
        IsPendingContactInfo = IsPendingPersonalContactInfo || IsPendingWorkContactInfo;
        IsPendingEmployeeInfo = IsPendingPersonalInfo || IsPendingContactInfo;
        InfoPendingWarning = IsPendingEmployeeInfo ? TextHelper.GetText("InfoPendingWarning") : null;

        IsEditEmployeeInfoAllowed = access?.HasPersonalInfoEdit ?? false;
        HasInitiatePersonalWorkflow = access?.HasInitiatePersonalWorkflow ?? false;
        IsEditContactAllowed = (access?.HasPersonalContactInfoEdit ?? false) || (access?.HasInitiateContactWorkflow ?? false);
        HasEmergencyContacts = access?.HasEmployeeEmergencyContactView ?? false;
    }

    /// <summary>A section waits on a change of the company's kind of workflow: its checkpoint (legacy workflows) or its process flow.</summary>
    private static bool IsPending(bool hasLegacyWorkflows, HasPendingCheckpointResponse checkpoint, EmployeeProcessFlowByWorkflowTypeResponse processFlow) =>
        hasLegacyWorkflows ? checkpoint?.CheckpointInstanceUid != null : processFlow?.activeWorkflowExists ?? false;

    /// <summary>
    /// The sections that come from their own calls: immunization (feature flag) and points balance.
    /// A failing one only hides its section.
    /// </summary>
    private async Task LoadSections()
    {
        var client = _appUtil.SelectedClient;
        try
        {
            HasImmunization = (_appUtil.AuthorizedAccess?.HasViewEmployeeImmunization ?? false) && await _immunizationApi.ImmunizationFeatureCheck(client.CompanyId);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasImmunization = false;
        }
        try
        {
            var points = await _employeeProfileApi.GetPointsIncidents(client.ClientId, client.EmployeeUid.GetValueOrDefault());
            _pointsSummary = points.StatusCode == HttpStatusCode.OK
                ? JsonConvert.DeserializeObject<EmployeePointsSummary>(await points.Content.ReadAsStringAsync())
                : null;
            HasPoints = _pointsSummary?.Total != null;
            PointsBalance = _pointsSummary?.Total ?? 0;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasPoints = false;
        }
    }

    [RelayCommand]
    private async Task EditPersonalInfo()
    {
        var person = _profile?.PersonData;
        if (person == null)
            return;
        var model = new EmployeePersonalModel
        {
            Name = new EmployeeName
            {
                FirstName = person.firstName,
                LastName = person.lastName,
                MiddleName = person.middleName,
                LegalFirstName = person.legalName?.firstName
            },
            ClientId = _appUtil.SelectedClient.ClientId,
            EmployeeUid = _appUtil.SelectedClient.EmployeeUid.GetValueOrDefault()
        };
        await Shell.Current.GoToAsync("EditPersonalInfo", new Dictionary<string, object>
        {
            { "EmployeePersonalModel", model },
            { "PersonID", _appUtil.PersonId }
        });
    }

    [RelayCommand]
    private async Task EditContact()
    {
        if (_profile?.PersonData == null)
            return;
        await Shell.Current.GoToAsync("EditContact", new Dictionary<string, object> { { "Person", _profile.PersonData } });
    }

    [RelayCommand]
    private async Task EditProfilePhoto()
    {
        // Picking a photo needs the device's media picker; removing the current photo is the
        // action that works everywhere.
        if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("EditPhoto"), TextHelper.GetText("DeletePhotoQuestion"), TextHelper.GetText("Delete"), TextHelper.GetText("Cancel")))
            return;
        try
        {
            var response = await _employeeProfileApi.DeletePhoto(new Guid(_appUtil.PersonId));
            if (response.StatusCode == HttpStatusCode.OK)
                ProfilePictureUrl = null;
            else
                await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            await _alertsHelper.DisplayAlertAsyncWithResourceKeys("Error", "UnknownError", "AlertOk");
        }
    }

    /// <summary>
    /// Opens the pending changes of a section ("PersonalInfo", "PersonalContactInfo",
    /// "WorkContactInfo", "Skills"): the section's checkpoint when the company has legacy workflows,
    /// else its process flow instance.
    /// </summary>
    [RelayCommand]
    private async Task ViewPending(string section)
    {
        (HasPendingCheckpointResponse checkpoint, EmployeeProcessFlowByWorkflowTypeResponse flow) = section switch
        {
            "PersonalInfo" => (_profile?.PersonalInformationCheckpointData, _profile?.PersonalInformationProcessData),
            "PersonalContactInfo" => (_profile?.PersonalContactCheckpointData, _profile?.PersonalContactProcessData),
            "WorkContactInfo" => (_profile?.WorkContactCheckpointData, _profile?.WorkContactProcessData),
            _ => (null, null)
        };
        var isLegacy = _profile?.HasLegacyWorkflows == true && checkpoint?.CheckpointInstanceUid != null;
        var uid = isLegacy ? checkpoint.CheckpointInstanceUid.Value
            : flow?.workflowInstanceId ?? Guid.Empty;
        await Shell.Current.GoToAsync("PendingChanges", new Dictionary<string, object>
        {
            { section, uid },
            { "IsLegacyWorkflow", isLegacy }
        });
    }

    [RelayCommand]
    private Task EmergencyContacts() => Shell.Current.GoToAsync("EmergencyContacts");

    [RelayCommand]
    private Task ImmunizationRecords() => Shell.Current.GoToAsync("ImmunizationRecords");

    [RelayCommand]
    private async Task PointsBalanceDetails()
    {
        if (_pointsSummary == null)
            return;
        await Shell.Current.GoToAsync("PointsBalanceView", new Dictionary<string, object>
        {
            { "employeePointsSummary", _pointsSummary },
            { "user", MyName }
        });
    }
}
