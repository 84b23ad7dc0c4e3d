using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyDirectory.Models;
using DralaVan.Modules.CompanyDirectory.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyDirectory;
using DralaVan.Shared.Models.Employee;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyDirectory.ViewModels;

/// <summary>
/// The company's directory, a page of PAGE_SIZE employees at a time (the page asks for the next
/// when its last row appears); the header's search shows matching employees instead, and a tap
/// opens the employee's profile.
/// </summary>
public partial class CompanyDirectoryViewModel : ViewModelBase
{
    public int PAGE_SIZE = 25;

    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private int _pageNumber;
    private bool _isLoadingPage;

    [ObservableProperty] private ObservableCollection<CompanyEmployeeGroup> _directoryListItems = new();
    [ObservableProperty] private ObservableCollection<CompanyEmployee> _searchResults = new();
    [ObservableProperty] private bool _hasCompanyDirectoryData;
    [ObservableProperty] private bool _hasNoSearchResults;
    [ObservableProperty] private bool _isSearchResultsVisible;

    public ICommand ViewDirectoryListDetails { get; }

    public CompanyDirectoryViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil, ILogger logger)
    {
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _appUtil = appUtil;
        _logger = logger;
        ViewDirectoryListDetails = new Command<CompanyEmployee>(async employee => await OpenEmployeeProfile(employee));
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        _ = LoadAsync();
    }

    private ICompanyDirectory Service => _mobileAuthHcmClient.CreateService<ICompanyDirectory>();

    private string CompanyId => _appUtil.SelectedClient.CompanyId.ToString();

    public async Task LoadAsync()
    {
        try
        {
            var response = await Service.GetCompanyDirectoryConfiguration(CompanyId);
            if (response.IsSuccessStatusCode)
                _appUtil.DirectoryConfiguration = await ServiceHelper<DirectoryConfiguration>.ReadResponse(response);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }

        _pageNumber = 0;
        DirectoryListItems = new ObservableCollection<CompanyEmployeeGroup>();
        await PopulateDirectoryListItemsAsync();
    }

    /// <summary>Appends the next page of the directory.</summary>
    public void PopulateDirectoryListItems() => _ = PopulateDirectoryListItemsAsync();

    private async Task PopulateDirectoryListItemsAsync()
    {
        if (_isLoadingPage)
            return;
        _isLoadingPage = true;
        try
        {
            var response = await Service.GetCompanyDirectory(CompanyId, (_pageNumber + 1).ToString());
            var page = response.IsSuccessStatusCode ? await ServiceHelper<DirectoryModel>.ReadResponse(response) : null;
            if (page?.Employees != null)
            {
                _pageNumber++;
                DirectoryListItems = new ObservableCollection<CompanyEmployeeGroup>(DirectoryListItems.Concat(page.Employees));
            }
            HasCompanyDirectoryData = DirectoryListItems.Any();
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = !HasCompanyDirectoryData, IsNoDataFound = response.IsSuccessStatusCode };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasCompanyDirectoryData = DirectoryListItems.Any();
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
        finally
        {
            _isLoadingPage = false;
        }
    }

    [RelayCommand]
    private async Task SearchTextChanged(TextChangedEventArgs args)
    {
        var term = args?.NewTextValue?.Trim();
        if (string.IsNullOrEmpty(term))
        {
            ClearSearchTapped();
            return;
        }

        try
        {
            var response = await Service.SearchEmployeeDirectory(CompanyId, term);
            var result = response.IsSuccessStatusCode ? await ServiceHelper<DirectorySearchResultModel>.ReadResponse(response) : null;
            SearchResults = new ObservableCollection<CompanyEmployee>(result?.Employees ?? new List<CompanyEmployee>());
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            SearchResults = new ObservableCollection<CompanyEmployee>();
        }
        IsSearchResultsVisible = true;
        HasNoSearchResults = !SearchResults.Any();
    }

    [RelayCommand]
    private void ClearSearchTapped()
    {
        SearchResults = new ObservableCollection<CompanyEmployee>();
        IsSearchResultsVisible = false;
        HasNoSearchResults = false;
    }

    private async Task OpenEmployeeProfile(CompanyEmployee employee)
    {
        if (employee == null)
            return;
        await Shell.Current.GoToAsync("EmployeeProfile", new Dictionary<string, object> { { "employee", employee.EmployeeId } });
    }

    /// <summary>Back leaves the search first; returns true when it was handled here.</summary>
    public bool OnBackButtonPressed()
    {
        if (!IsSearchResultsVisible && !HasNoSearchResults)
            return false;
        ClearSearchTapped();
        return true;
    }
}
