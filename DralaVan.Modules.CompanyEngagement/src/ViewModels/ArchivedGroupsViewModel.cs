/*
 * Fetches the selected client's archived groups, sorts them by name and exposes them for binding,
 * keeping a full copy so a search box can filter by a case-insensitive name match and return to
 * the full list when cleared. Loading and group selection both check the session first and show
 * the login page instead when it is not valid. HasArchivedData and the RefreshObject flags tell
 * the view which outcome occurred: groups found, an empty result with a localized message, or a
 * failed call. Selecting a group navigates to the group feed with that group as the
 * "ArchivedGroup" parameter.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using DralaVan.Modules.CompanyEngagement.Helpers;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using ServiceHelper = DralaVan.Shared.Helpers.ServiceHelper<DralaVan.Shared.Models.CompanyEngagement.PagedGroupsResponse>;

namespace DralaVan.Modules.CompanyEngagement.ViewModels;

public partial class ArchivedGroupsViewModel : ViewModelBase
{

    private readonly IAuthenticatedApimClient _authenticatedApimClient;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;

    /// <summary>
    /// True only after a load returns at least one group; a non-success status code leaves it at
    /// its previous value.
    /// </summary>
    [ObservableProperty]
    private bool _hasArchivedData;

    [ObservableProperty]
    private RefreshObject _refreshObj;

    [ObservableProperty]
    private ObservableCollection<GetAllGroupsResponse> _archivedGroupList;

    /// <summary>
    /// Full sorted list from the last load; searches filter from it rather than from the visible
    /// list, so narrowing and then widening a search never loses items.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<GetAllGroupsResponse> _originalArchivedGroupList;

    [ObservableProperty]
    private GetAllGroupsResponse _selectedArchivedGroup;

    [ObservableProperty]
    bool _isArchivedGroupRefreshing;

    [ObservableProperty]
    private bool _hasNoSearchResults;

    [ObservableProperty]
    private bool _isBusy;

    [ObservableProperty]
    string _archivedGroupNotAvailableDetails;

    [RelayCommand]
    async Task SelectedArchivedGroupChanged(GetAllGroupsResponse group)
    {
        // The session is checked before the null check, so even a null selection can bring up the
        // login page.
        if (!await _appUtil.HasValidSession())
        {
            await _appUtil.ShowLoginPage();
            return;
        }
        if (group is null)
            return;

        var navParam = new Dictionary<string, object>
            {
                { "ArchivedGroup",  group }
            };

        try
        {
            await Shell.Current.GoToAsync("GroupFeed", navParam);
        }
        catch (Exception ex)
        {
            // Navigation failures go only to the console, not to the logger.
            Console.WriteLine(ex.ToString());
        }

    }

    [RelayCommand]
    public async Task RefreshArchivedGroup()
    {
        // Cleared after the load returns, including the early return for an invalid session.
        IsArchivedGroupRefreshing = true;
        await LoadArchivedGroupData();
        IsArchivedGroupRefreshing = false;
    }

    [RelayCommand]
    void SearchTextChanged(object args)
    {
        if (args is TextChangedEventArgs textChanged)
        {
            string searchText = textChanged.NewTextValue;

            // For example, "dev" keeps both "DevOps" and "Web Dev", because both the name and the
            // text are lowercased.
            if (!string.IsNullOrEmpty(searchText) && OriginalArchivedGroupList != null)
            {
                ArchivedGroupList = new ObservableCollection<GetAllGroupsResponse>
                    (OriginalArchivedGroupList.Where(e => e.Name.ToLower().Contains(searchText.ToLower())).ToList());
                HasNoSearchResults = ArchivedGroupList.Any() is false;
            }
            else
            {
                HasNoSearchResults = false;
                // Restores the same collection instance that holds the full list, not a copy.
                ArchivedGroupList = OriginalArchivedGroupList;
            }

        }
    }

    public ArchivedGroupsViewModel(
        IAuthenticatedApimClient authenticatedApimClient,
        IAppUtil appUtil,
        ILogger logger,
        IActivityIndicator activityIndicator,
        IAppSettings appSettings,
        IToast toastHelper,
        IAlertsHelper alertsHelper,
        IAppConfiguration appConfiguration
        )
    {
        _authenticatedApimClient = authenticatedApimClient;
        _appUtil = appUtil;
        _logger = logger;

        // Until a load succeeds, the view shows the no-records text and no data.
        HasArchivedData = false;
        HasNoSearchResults = false;
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible=true };

    }

    public async Task Initialize()
    {
        await LoadArchivedGroupData();
    }

    public async Task LoadArchivedGroupData()
    {
        if (!await _appUtil.HasValidSession())
        {
            await _appUtil.ShowLoginPage();
            return;
        }
        // Resetting the flags on every call keeps a previous outcome from showing through a new
        // one.
        RefreshObj.DataRefresh = false;
        RefreshObj.IsNoDataFound = false;
        RefreshObj.IsNoRecordsTextVisible = true;
        try
        {
            var clientId = _appUtil.SelectedClient.ClientId;
            var response = await _authenticatedApimClient.CreateService<ICompanyEngagementService>().GetAllArchivedGroups(clientId);
            if (response.IsSuccessStatusCode)
            {
                var archivedGroups = await ServiceHelper.ReadResponse(response);
                if (archivedGroups.PagedResults != null && archivedGroups.PagedResults.Count > 0)
                {
                    // Formats the items in place and ignores the return value; the sorted
                    // collection below holds these same objects.
                    PopulateGroupDataModel(archivedGroups.PagedResults);
                    // Both properties point to one collection, so the visible list starts out
                    // unfiltered.
                    ArchivedGroupList = OriginalArchivedGroupList = new ObservableCollection<GetAllGroupsResponse>(archivedGroups.PagedResults.OrderBy(e => e.Name).ToList());
                    RefreshObj.IsNoRecordsTextVisible = false;
                    HasArchivedData = true;
                    return;
                }
                else
                {
                    ArchivedGroupNotAvailableDetails = TextHelper.GetText("ArchivedGroupNotAvailableDetails");
                    ArchivedGroupList = OriginalArchivedGroupList = new ObservableCollection<GetAllGroupsResponse>();
                    HasArchivedData = false;
                    RefreshObj.IsNoDataFound = true;
                    return;
                }
            }
            // Reached only on a non-success status code: the visible list is cleared, but the full
            // list used by search keeps the last good data.
            ArchivedGroupList = null;
            RefreshObj.IsNoRecordsTextVisible = false;
            RefreshObj.DataRefresh = true;
        }
        catch (AppNetworkError ex)
        {
            // Network errors are only logged, so the flags keep the reset values set above
            // (no-records text visible, DataRefresh false).
            _logger.ReportException(ex);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasArchivedData = false;
            RefreshObj.IsNoRecordsTextVisible = false;
            RefreshObj.DataRefresh = true;
        }
    }

    /// <summary>
    /// Sets each group's display date by putting ArchivedDate in place of "{0}" in the localized
    /// "ArchivedGroupDate" text, and marks a picture as available whenever PhotoUrl is not null. On
    /// an exception the same list is returned, possibly with only some items updated.
    /// </summary>
    public List<GetAllGroupsResponse> PopulateGroupDataModel(List<GetAllGroupsResponse> data)
    {
        try
        {
            if (data != null && data.Count > 0)
            {
                data.ForEach(e =>
                {
                    e.FormattedLastActivateDate = TextHelper.GetText("ArchivedGroupDate").Replace("{0}", e.ArchivedDate);
                    e.IsGroupPictureAvailable = e.PhotoUrl != null;
                });
            }
            return data;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            return data;
        }
    }

}
