/*
 * Loads the selected client's attendee list from the expense service and lets the user filter it
 * by name, pick one to hand back, remove one after confirmation, or open the add-attendee page.
 * Initialize, or ApplyQueryAttributes with RefreshData set to true, calls GetAttendeeDetails. That
 * method fills both the bound SearchResults collection and the private _attendeeList cache. Search
 * and ClearSearchText rebuild SearchResults only from that cache, with no network call, so results
 * can only be as fresh as the last load. HasSearchResults and the flags on RefreshObj record
 * whether the last load or removal found data, found none, or failed.
 */
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using System.Collections.ObjectModel;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace DralaVan.Modules.Expense.ViewModels
{
    public partial class AddAttendeesViewModel : ViewModelBase, IQueryAttributable
    {
        /// <summary>
        /// Services supplied through the constructor; every network call goes through the APIM
        /// client for the currently selected client.
        /// </summary>
        private readonly IAuthenticatedApimClient _authenticatedApimClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAlertsHelper _alertsHelper;

        [ObservableProperty]
        private string _noRecordsHeaderText;

        [ObservableProperty]
        private string _noRecordsText;
        
        [ObservableProperty]
        public string _searchText;

        [ObservableProperty] 
        private bool _hasNoSearchResults;
        
        [ObservableProperty] 
        private bool _isSearchResultsVisible;

        [ObservableProperty]
        public bool _isSearching;

        /// <summary>
        /// Always replaced with a new collection instead of being edited in place, so bound views
        /// get a property change for each update.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<Attendee> _SearchResults;

        [ObservableProperty]
        private RefreshObject _refreshObj;

        /// <summary>
        /// Starts true but is set to false at the start of every load, and set back to true only
        /// when a load returns at least one attendee.
        /// </summary>
        [ObservableProperty]
        private bool _hasSearchResults = true;

        public RelayCommand AddTapped { get; set; }

        /// <summary>
        /// Empty until the first successful load, so a search typed before then finds nothing.
        /// </summary>
        private List<Attendee> _attendeeList = new List<Attendee>();

        public AddAttendeesViewModel(IAppUtil appUtil, IAlertsHelper alertsHelper,
            ILogger logger, IActivityIndicator activityIndicator, IAuthenticatedApimClient authenticatedApimClient)
        {
            _authenticatedApimClient = authenticatedApimClient;
            _appUtil = appUtil;
            _alertsHelper = alertsHelper;
            _logger = logger;
            _activityIndicator = activityIndicator;

            // Built by hand here, while the other commands come from the RelayCommand attribute.
            AddTapped = new RelayCommand(AddAttendeeTapped);

            // Before any load, no refresh is requested and the no-records text is visible.
            RefreshObj = new RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
        }

        /// <summary>
        /// Only a RefreshData entry holding a boxed true triggers a reload; a value of any other
        /// type makes the cast throw.
        /// </summary>
        public async void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            if (query.TryGetValue("RefreshData", out var value) && (bool)value)
            {
                await GetAttendeeDetails();
            }
        }
        
        public async Task Initialize()
        {
            await GetAttendeeDetails();
        }

        [RelayCommand]
        private void ClearSearchText()
        {
            // Resets the list to the full cached set rather than an empty one.
            SearchText = null;
            SearchResults = new ObservableCollection<Attendee>(_attendeeList);
        }

        [RelayCommand]
        private async Task SearchTextChanged(object args)
        {
            try
            {
                if (args is TextChangedEventArgs textEventArgs)
                {
                    SearchText = textEventArgs.NewTextValue;

                    // Empty text skips filtering and restores the full cached list.
                    if (string.IsNullOrEmpty(SearchText))
                    {
                        IsSearchResultsVisible = false;
                        SearchResults = new ObservableCollection<Attendee>(_attendeeList);
                        return;
                    }

                    if (SearchText.Length > 0)
                    {
                        // Filtering runs on the in-memory cache; typing "an" matches both "Dana"
                        // and "Anna" because both sides are lower-cased.
                        Search(SearchText);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        [RelayCommand]
        private async Task SearchResultsListItemTapped(Attendee attendee)
        {
            try
            {
                // An attendee with an empty name is ignored and no navigation happens.
                if (!string.IsNullOrEmpty(attendee.Name))
                {
                    // The chosen attendee is passed back under the key SelectedAttendee.
                    var parameters = new Dictionary<string, object>
                    {
                        { "SelectedAttendee", attendee }
                    };
                    await GoBackAndRefresh(parameters);
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
        
        [RelayCommand]
        private void Search(string searchText)
        {
            try
            {
                List<Attendee> suggestedAttendees = new List<Attendee>();
                foreach (Attendee attendee in _attendeeList)
                {
                    // Case-insensitive substring match on the name.
                    if (attendee.Name.ToLower().Contains(searchText.ToLower()))
                    {
                        suggestedAttendees.Add(attendee);
                    }
                }

                // The no-suggestion texts are set only when nothing matches; when there are
                // matches, the earlier texts stay as they are.
                if (suggestedAttendees == null || suggestedAttendees.Count == 0)
                {
                    NoRecordsHeaderText = TextHelper.GetText("TitleNoSuggestedAttendees");
                    NoRecordsText = TextHelper.GetText("MessageNoSuggestedAttendees");
                }

                // Sorts with Attendee's own default ordering.
                suggestedAttendees?.Sort();
                SearchResults = suggestedAttendees.Count > 0 ? new ObservableCollection<Attendee>(suggestedAttendees) : new ObservableCollection<Attendee>();
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        private async Task GetAttendeeDetails()
        {
            try
            {
                // Cleared before the request, so the list reads as empty while the call is in
                // progress.
                HasSearchResults = false;
                // The request is scoped to the client currently selected in the app.
                var attendeeList = await _authenticatedApimClient.CreateService<IExpense>().GetAttendeeList(_appUtil.SelectedClient.ClientId);
                if (attendeeList.IsSuccessStatusCode)
                {
                    var resultResponse = await ServiceHelper<List<Attendee>>.ReadResponse(attendeeList);
                    // A null and an empty body both fall through to the no-data branch.
                    if (resultResponse != null && resultResponse.Count > 0)
                    {
                        SearchResults = new ObservableCollection<Attendee>(resultResponse);
                        // This cache is the source for search and clear. An empty response clears
                        // it below.
                        _attendeeList = resultResponse;
                        HasSearchResults = true;
                        RefreshObj.IsNoRecordsTextVisible = false;
                        return;
                    }

                    _attendeeList = new List<Attendee>();
                    SearchResults = new ObservableCollection<Attendee>();
                    // Marks a successful call that returned no attendees, unlike the failure
                    // branch below, which requests a refresh instead.
                    RefreshObj.IsNoDataFound = true;
                    HasSearchResults = false;
                    NoRecordsHeaderText = TextHelper.GetText("NoAttendeesStr");
                    NoRecordsText = TextHelper.GetText("MessageNoAvailableAttendees");
                    return;
                }

                // On an HTTP failure the cache and SearchResults keep their previous contents, and
                // only the refresh flags change.
                HasSearchResults = false;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }

        [RelayCommand]
        private async Task RemoveTapped(Attendee attendee)
        {
            try
            {
                // Ask if user really wants to remove the selected attendee
                var title = TextHelper.GetText("TitleAlertWarning");
                // The attendee's name is placed into the localized confirmation template.
                var message = string.Format(TextHelper.GetText("DeleteAttendeesRequest"), attendee.Name);
                var okText = TextHelper.GetText("Delete");
                var cancelText = TextHelper.GetText("Cancel");

                var result = await _alertsHelper.DisplayAlertAsync(title, message, okText, cancelText);
                // Only an explicit true goes ahead; cancelling does nothing except hide the
                // activity indicator in the finally block.
                if (result is true)
                {
                    HasSearchResults = false;
                    var response = await _authenticatedApimClient.CreateService<IExpense>().RemoveAttendee(_appUtil.SelectedClient.ClientId, attendee);
                    if (response.IsSuccessStatusCode)
                    {
                        // After a successful removal the whole list is fetched again from the
                        // server instead of dropping the item locally, so the cache matches the
                        // server.
                        await GetAttendeeDetails();
                        return;
                    }

                    // A failed removal leaves the list as it was and shows the refresh state with
                    // the no-data flag cleared.
                    HasSearchResults = false;
                    RefreshObj.DataRefresh = true;
                    RefreshObj.IsNoRecordsTextVisible = false;
                    RefreshObj.IsNoDataFound = false;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            finally
            {
                // Runs on every path, including cancel and exceptions.
                _activityIndicator?.HideActivityIndicator();
            }
        }

        private async void AddAttendeeTapped()
        {
            // Relative route navigation; the page that opens can later return RefreshData to
            // trigger a reload here.
            await Shell.Current.GoToAsync("AddNewAttendee");
        }
    }
}
