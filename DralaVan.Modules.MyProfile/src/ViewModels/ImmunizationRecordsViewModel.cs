using System.Collections.ObjectModel;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;
using DralaVan.Modules.MyProfile.Helpers;
using DralaVan.Modules.MyProfile.Models.Immunization;
using DralaVan.Modules.MyProfile.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.MyProfile.ViewModels;

/// <summary>
/// The employee's immunization and test records (GetImmunizationRecords); a record opens on
/// EditImmunization, as does the add button with no record.
/// </summary>
public partial class ImmunizationRecordsViewModel : ViewModelBase
{
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IImmunization _immunizationApi;

    [ObservableProperty] private RefreshObject _refreshObj;
    [ObservableProperty] private bool _hasDataLoaded;
    [ObservableProperty] private bool _hasImmunizationRecords;
    [ObservableProperty] private bool _isRefreshingList;
    [ObservableProperty] private ObservableCollection<PersonImmunization> _immunizationRecords;

    public ImmunizationRecordsViewModel(IAuthenticatedApimClient apimClient, IAppUtil appUtil, ILogger logger)
    {
        _appUtil = appUtil;
        _logger = logger;
        _immunizationApi = apimClient.CreateService<IImmunization>();
        RefreshObj = new RefreshObject { DataRefresh = true };
        ImmunizationRecords = new ObservableCollection<PersonImmunization>();
        Title = TextHelper.GetText("ImmunizationRecords");
    }

    public async Task OnAppearingAsync()
    {
        if (DoNotRefreshOnBackNavigation && HasDataLoaded)
        {
            DoNotRefreshOnBackNavigation = false;
            return;
        }
        await LoadImmunizationRecords();
    }

    public Task OnDisappearingAsync()
    {
        IsRefreshingList = false;
        return Task.CompletedTask;
    }

    public async Task LoadImmunizationRecords()
    {
        try
        {
            IsBusy = true;
            RefreshObj.DataRefresh = true;
            var client = _appUtil.SelectedClient;
            var response = await _immunizationApi.GetImmunizationRecords(client.ClientId, client.EmployeeUid.GetValueOrDefault());
            if (response.StatusCode != HttpStatusCode.OK)
            {
                HasDataLoaded = false;
                RefreshObj.IsNoDataFound = true;
                return;
            }
            var records = JsonConvert.DeserializeObject<List<PersonImmunization>>(await response.Content.ReadAsStringAsync()) ?? new List<PersonImmunization>();
            ImmunizationRecords = new ObservableCollection<PersonImmunization>(records.OrderByDescending(r => r.LastModifiedDate));
            HasImmunizationRecords = ImmunizationRecords.Count > 0;
            HasDataLoaded = true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasDataLoaded = false;
            RefreshObj.IsNoDataFound = true;
        }
        finally
        {
            RefreshObj.DataRefresh = false;
            IsRefreshingList = false;
            IsBusy = false;
        }
    }

    [RelayCommand]
    private Task RefreshImmunizationRecords() => LoadImmunizationRecords();

    [RelayCommand]
    private Task AddNewRecord() => Shell.Current.GoToAsync("EditImmunization");

    [RelayCommand]
    private Task EditRecord(PersonImmunization record) =>
        record == null ? Task.CompletedTask : Shell.Current.GoToAsync("EditImmunization", new Dictionary<string, object> { { "Record", record } });

    /// <summary>Opens a record's document: an image in the image viewer (ImageView), a PDF in the device's viewer.</summary>
    [RelayCommand]
    private async Task NavigateToDocument(ImmunizationDocument document)
    {
        if (string.IsNullOrEmpty(document?.FileUrl))
            return;
        try
        {
            if (document.IsImageFile)
                await Shell.Current.GoToAsync("ImageView", new Dictionary<string, object> { { "FileName", document.FileName }, { "FileUrl", document.FileUrl } });
            else
                await Launcher.Default.OpenAsync(new Uri(document.FileUrl));
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }
}
