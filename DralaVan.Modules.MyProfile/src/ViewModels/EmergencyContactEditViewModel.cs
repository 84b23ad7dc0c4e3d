using System.Collections.ObjectModel;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.MyProfile.ViewModels;

/// <summary>
/// Adds an emergency contact (no "Contact" in the query) or edits the one passed; the relationship
/// list comes from the client's constant lookup.
/// </summary>
public partial class EmergencyContactEditViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toastHelper;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IEmployeeProfile _employeeProfileApi;
    private EmergencyContactModel _contact;

    [ObservableProperty] private bool _isEdit;
    [ObservableProperty] private string _firstName;
    [ObservableProperty] private string _firstNameValidationMessage;
    [ObservableProperty] private string _lastName;
    [ObservableProperty] private string _lastNameValidationMessage;
    [ObservableProperty] private string _primaryPhone;
    [ObservableProperty] private string _primaryPhoneValidationMessage;
    [ObservableProperty] private string _alternatePhone;
    [ObservableProperty] private string _email;
    [ObservableProperty] private bool _isPrimary;
    [ObservableProperty] private ObservableCollection<RelationshipType> _relationshipTypes;
    [ObservableProperty] private RelationshipType _selectedRelationship;

    public EmergencyContactEditViewModel(IAuthenticatedApimClient apimClient, IAppUtil appUtil, ILogger logger,
        IAlertsHelper alertsHelper, IToast toastHelper, IActivityIndicator activityIndicator)
    {
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _activityIndicator = activityIndicator;
        _employeeProfileApi = apimClient.CreateService<IEmployeeProfile>();
        RelationshipTypes = new ObservableCollection<RelationshipType>();
        Title = TextHelper.GetText("AddEmergencyContact");
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (DoNotRefreshOnBackNavigation)
            return;
        _contact = query.TryGetValue("Contact", out var contact) ? contact as EmergencyContactModel : null;
        IsEdit = _contact != null;
        Title = TextHelper.GetText(IsEdit ? "EditEmergencyContact" : "AddEmergencyContact");
        FirstName = _contact?.FirstName;
        LastName = _contact?.LastName;
        PrimaryPhone = _contact?.PrimaryPhone;
        AlternatePhone = _contact?.AlternatePhone;
        Email = _contact?.Email;
        IsPrimary = _contact?.IsPrimary ?? false;
        _ = LoadRelationshipTypes();
    }

    private async Task LoadRelationshipTypes()
    {
        try
        {
            var client = _appUtil.SelectedClient;
            var lookup = await _employeeProfileApi.GetConstantValues(client.ClientId, client.EmployeeUid.GetValueOrDefault());
            RelationshipTypes = new ObservableCollection<RelationshipType>(lookup?.RelationshipTypes ?? new List<RelationshipType>());
            SelectedRelationship = RelationshipTypes.FirstOrDefault(r => r.code == _contact?.Relationship);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task Save()
    {
        FirstNameValidationMessage = string.IsNullOrWhiteSpace(FirstName) ? TextHelper.GetText("FirstNameRequired") : null;
        LastNameValidationMessage = string.IsNullOrWhiteSpace(LastName) ? TextHelper.GetText("LastNameRequired") : null;
        PrimaryPhoneValidationMessage = string.IsNullOrWhiteSpace(PrimaryPhone) ? TextHelper.GetText("PhoneRequired") : null;
        if (FirstNameValidationMessage != null || LastNameValidationMessage != null || PrimaryPhoneValidationMessage != null)
            return;

        var model = new EmergencyContactModel
        {
            Id = _contact?.Id ?? Guid.Empty,
            FirstName = FirstName,
            LastName = LastName,
            Relationship = SelectedRelationship?.code,
            PrimaryPhone = PrimaryPhone,
            AlternatePhone = AlternatePhone,
            Email = Email,
            IsPrimary = IsPrimary
        };
        await ProfileChangeHelper.SendAsync(async () =>
        {
            var client = _appUtil.SelectedClient;
            var employeeUid = client.EmployeeUid.GetValueOrDefault();
            var response = IsEdit
                ? await _employeeProfileApi.UpdateEmergencyContacts(client.ClientId, employeeUid, model.Id, model)
                : await _employeeProfileApi.AddEmergencyContact(client.ClientId, employeeUid, model);
            return response.StatusCode == HttpStatusCode.OK;
        }, "EmergencyContactSaved", () => GoBackAndRefresh(), _activityIndicator, _toastHelper, _alertsHelper, _logger);
    }
}
