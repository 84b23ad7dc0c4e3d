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

namespace DralaVan.Modules.MyProfile.ViewModels;

/// <summary>
/// The employee's emergency contacts (GetEmergencyContacts): listed, opened for edit or add on
/// EmergencyContactEdit, deleted after a confirmation.
/// </summary>
public partial class EmergencyContactsViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toastHelper;
    private readonly IEmployeeProfile _employeeProfileApi;

    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private ObservableCollection<EmergencyContactModel> _emergencyContacts;
    [ObservableProperty] private bool _hasEmergencyContacts;
    [ObservableProperty] private bool _canEdit;

    public EmergencyContactsViewModel(IAuthenticatedApimClient apimClient, IAppUtil appUtil, ILogger logger, IAlertsHelper alertsHelper, IToast toastHelper)
    {
        _appUtil = appUtil;
        _logger = logger;
        _alertsHelper = alertsHelper;
        _toastHelper = toastHelper;
        _employeeProfileApi = apimClient.CreateService<IEmployeeProfile>();
        RefreshObj = new RefreshObject { DataRefresh = true };
        EmergencyContacts = new ObservableCollection<EmergencyContactModel>();
        Title = TextHelper.GetText("EmergencyContacts");
    }

    public async Task OnAppearingAsync()
    {
        if (DoNotRefreshOnBackNavigation)
        {
            DoNotRefreshOnBackNavigation = false;
            return;
        }
        await LoadEmergencyContacts();
    }

    public async Task LoadEmergencyContacts()
    {
        try
        {
            IsBusy = true;
            RefreshObj.DataRefresh = true;
            var client = _appUtil.SelectedClient;
            var details = await _employeeProfileApi.GetEmergencyContacts(client.ClientId.ToString(), client.EmployeeUid.ToString());
            EmergencyContacts = new ObservableCollection<EmergencyContactModel>((details?.EmergencyContacts ?? new List<EmergencyContactModel>()).OrderByDescending(c => c.IsPrimary));
            HasEmergencyContacts = EmergencyContacts.Count > 0;
            CanEdit = (_appUtil.AuthorizedAccess?.HasEmployeeEmergencyContactEdit ?? false) && (details?.CanEdit ?? true);
            RefreshObj.IsNoRecordsTextVisible = !HasEmergencyContacts;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasEmergencyContacts = false;
            RefreshObj.IsNoDataFound = true;
        }
        finally
        {
            RefreshObj.DataRefresh = false;
            IsBusy = false;
        }
    }

    [RelayCommand]
    private Task AddEmergencyContact() => Shell.Current.GoToAsync("EmergencyContactEdit");

    [RelayCommand]
    private async Task EditEmergencyContact(EmergencyContactModel contact)
    {
        if (contact == null || !CanEdit)
            return;
        await Shell.Current.GoToAsync("EmergencyContactEdit", new Dictionary<string, object> { { "Contact", contact } });
    }

    [RelayCommand]
    private async Task DeleteEmergencyContact(EmergencyContactModel contact)
    {
        if (contact == null)
            return;
        if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DeleteEmergencyContact"),
                string.Format(TextHelper.GetText("DeleteEmergencyContactQuestion"), contact.FullName),
                TextHelper.GetText("Delete"), TextHelper.GetText("Cancel")))
            return;
        await ProfileChangeHelper.SendAsync(async () => (await _employeeProfileApi.DeleteEmergencyContact(_appUtil.TenantId, _appUtil.PersonId, contact.Id.ToString())).StatusCode == HttpStatusCode.OK,
            "EmergencyContactDeleted", LoadEmergencyContacts, null, _toastHelper, _alertsHelper, _logger);
    }
}
