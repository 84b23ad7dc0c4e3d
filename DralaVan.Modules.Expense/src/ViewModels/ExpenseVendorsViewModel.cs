/*
 * Backs a vendor list page for the selected client. Initialize loads vendor names from the expense
 * service into a cached list. Search and ClearSearchText rebuild SearchResults from that cached
 * list without calling the service again. Tapping a name goes back with it as the selected vendor.
 * Adding the typed text or removing a confirmed vendor calls the service and then reloads the
 * whole list. HasVendors is cleared while those calls run and set back to true in their finally
 * blocks.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Services;
using DralaVan.Modules.Expense.Views;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.ViewModels;

public partial class ExpenseVendorsViewModel : ViewModelBase
{
	private readonly IAuthenticatedApimClient _authenticatedApimClient;
	private readonly IAppUtil _appUtil;
	private readonly IAppSettings _appSettings;
	private readonly ILogger _logger;
	private readonly IActivityIndicator _activityIndicator;
	private readonly IAlertsHelper _alertsHelper;

	/// <summary>
	/// Filtering starts at two characters. For example, "a" shows the full list and "ac" filters
	/// it.
	/// </summary>
	private const int TRIGGER_COUNT = 2;
	[ObservableProperty]
	public string _searchText;
    [ObservableProperty]
    private bool _hasNoSearchResults;
    [ObservableProperty]
    private bool _hasSearchResults = true;
    [ObservableProperty]
    private bool _isSearchResultsVisible;
    [ObservableProperty]
    public bool _isSearching;
    [ObservableProperty]
    private ObservableCollection<string> _SearchResults;
    [ObservableProperty]
    private bool _hasVendors = false;
    /// <summary>
    /// Holds the last successful fetch and is the source for every filter and reset. It is empty
    /// until Initialize succeeds.
    /// </summary>
    private List<string> _vendorList = new();

    public ExpenseVendorsViewModel(IAppUtil appUtil, IAlertsHelper alertsHelper, 
		IAppSettings appSettings, ILogger logger,IActivityIndicator activityIndicator, 
		IAuthenticatedApimClient authenticatedApimClient)
	{
		_authenticatedApimClient = authenticatedApimClient;
		_appUtil = appUtil;
        _appSettings = appSettings;
        _alertsHelper = alertsHelper;
		_logger = logger;
		_activityIndicator = activityIndicator;
        // Until a fetch returns vendors, the page shows its no-records text.
        RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
    }
   
    public async Task Initialize()
    {
        try
        {
            // GetVendorDetails logs its own errors, so this catch only sees failures raised
            // outside it.
            await GetVendorDetails();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private void ClearSearchText()
    {
        try
        {
            SearchText = null;
            // Shows the full cached list again, because an empty search is not filtered.
            SearchResults = new ObservableCollection<string>(_vendorList);
            HasSearchResults = true;
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);

        }
    }

    [RelayCommand]
    public async Task SearchTextChanged(string text)
    {
        try
        {
            // The page's TextChangedConverter hands on the entry's new text.
            SearchText = text;

            // Text that is empty or one character long hides the results panel and restores the
            // full cached list.
            if (string.IsNullOrEmpty(SearchText) || SearchText?.Length < TRIGGER_COUNT)
            {
                IsSearchResultsVisible = false;
                SearchResults = new ObservableCollection<string>(_vendorList);
                HasSearchResults = true;
            }
            else if (SearchText.Length >= TRIGGER_COUNT)
            {
                // Search filters in memory, so typing never triggers a service call.
                Search(SearchText);
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task VendorNameTapped(string name)
    {
        try
        {
            if (!string.IsNullOrEmpty(name))
            {
                // The chosen name goes back to the previous page under the key "SelectedVendor".
                var nav = new Dictionary<string, object>
                {
                    {"SelectedVendor",name}
                };
                await GoBackAndRefresh(nav);
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private void Search(string searchText)
    {
        try
        {
            // Matching ignores case because both sides are lowercased. A substring match adds the
            // vendor to the results, and exact equality sets hasExactMatch. For example, with
            // ["Acme","Acme Tools"], "acme" matches both exactly once, while "acm" matches both
            // with no exact match.
            bool hasExactMatch = false;
            var searchResults = new List<string>();
            foreach (var vendor in _vendorList)
            {
                if (vendor.ToLower().Contains(searchText.ToLower()))
                {
                    searchResults.Add(vendor);
                }
                if (vendor.ToLower().Equals(searchText.ToLower()))
                {
                    hasExactMatch = true;
                    HasSearchResults = true;
                }
            }
            // Only the results are sorted; _vendorList keeps the order it was fetched in.
            searchResults.Sort();
            SearchResults = searchResults.Count > 0 ? new ObservableCollection<string>(searchResults) : new();
            // HasSearchResults turns false whenever no vendor equals the text, even if some
            // vendors partly match. The HasVendors value set here is replaced on the next line.
            if (!hasExactMatch)
            {
                HasSearchResults = false;
                HasVendors = true;
            }
            // An empty result, such as for "zz", leaves HasVendors false.
            HasVendors = SearchResults.Count > 0;

        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    private async Task GetVendorDetails()
    {
        try
        {
            HasVendors = false;
            // Vendors are fetched for the currently selected client's ClientId.
            var response = await _authenticatedApimClient.CreateService<IExpense>().GetVendorList(_appUtil.SelectedClient.ClientId);
            if (response.IsSuccessStatusCode)
            {
                var result = await ServiceHelper<List<string>>.ReadResponse(response);
                // SearchResults is cleared first, so an empty response leaves it null.
                SearchResults = null;
                if (result != null && result.Count > 0)
                {
                    SearchResults = new ObservableCollection<string>(result);
                    // SearchResults gets its own copy of the result, while _vendorList keeps the
                    // returned list itself.
                    _vendorList= result;
                    RefreshObj.IsNoRecordsTextVisible = false;
                    HasVendors = true;
                }
                else
                {
                    _vendorList = new List<string>();
                    HasVendors = false;
                    RefreshObj.IsNoDataFound = true;
                }

            }
            else
            {
                // On a failed status the previous _vendorList stays, and DataRefresh is raised
                // instead.
                HasVendors = false;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    [RelayCommand]
    private async Task RemoveTapped(string vendorName)
    {
        try
        {
            string title = TextHelper.GetText("TitleAlertWarning");
            // The localized message takes the vendor name as its first format argument.
            string message = string.Format(TextHelper.GetText("DeleteVendorRequest"), vendorName);
            string deleteButton = TextHelper.GetText("Delete");
            string cancelButton = TextHelper.GetText("Cancel");
            // The removal runs only when the Delete button is chosen.
            if (await _alertsHelper.DisplayAlertAsync(title, message, deleteButton, cancelButton))
            {
                HasVendors = false;
				var response = await _authenticatedApimClient.CreateService<IExpense>().RemoveVendor(_appUtil.SelectedClient.ClientId, vendorName);
				if (response.IsSuccessStatusCode)
				{
					// The list is reloaded from the service rather than edited locally, so the
					// cache matches the server.
					await GetVendorDetails();
				}
			}
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            // HasVendors is set to true on every outcome, including cancel and failure.
            HasVendors = true;
        }
    }

    [RelayCommand]
    private async Task AddTapped()
    {
        try
        {
            // The typed SearchText is sent as the new vendor name, and empty text does nothing.
            if (!string.IsNullOrEmpty(SearchText))
            {
                HasVendors = false;
                var response = await _authenticatedApimClient.CreateService<IExpense>().AddVendor(_appUtil.SelectedClient.ClientId, SearchText);
                // The indicator is hidden on the main thread once the call returns, whether or not
                // it succeeded.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    _activityIndicator?.HideActivityIndicator();
                });
                if (response.IsSuccessStatusCode)
				{
                    // Clearing the text and reloading replaces the filtered view with the full
                    // refreshed list.
                    SearchText = null;
                    HasSearchResults = true;
                    await GetVendorDetails();
                }
            }
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
        finally
        {
            HasVendors = true;
        }
    }
}
