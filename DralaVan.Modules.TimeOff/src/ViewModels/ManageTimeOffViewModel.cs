/*
 * Backs a manager's list of employees' time-off requests, and _appUtil.HasAccruals picks one of
 * two loading paths. With accruals, the server filters by status and selected clients and orders
 * by the chosen direction. It returns pages, and a page shorter than PAGE_SIZE marks the last;
 * LoadOnDemandData appends later pages. Without accruals, one call fetches every request for all
 * of the user's clients, and FilterData narrows that full list in memory. Rows from both paths
 * pass through LoadTimeOffRequests, which rebuilds TimeOffRequests and orders it by FromDate.
 * Picker changes, the client-filter message and Shell query properties drive reloads, and
 * ToggleListItems collapses status groups by parking their rows in ToggledRequests.
 */
namespace DralaVan.Modules.TimeOff.ViewModels;

using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Helpers;
using Models;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Modules.TimeOff.Enums;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.TimeOff.Messages;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using TextHelper = DralaVan.Modules.TimeOff.Helpers.TextHelper;
using DralaVan.Modules.TimeOff.Services;
using System.Reactive.Linq;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

[QueryProperty(nameof(RefreshData), nameof(RefreshData))]
[QueryProperty(nameof(IsNavigationBack), nameof(IsNavigationBack))]
public partial class ManageTimeOffViewModel : ViewModelBase
{
	private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
	private readonly IAuthenticatedApimClient _authenticatedApimClient;
	private readonly IAppUtil _appUtil;
	private readonly IAppConfiguration _appConfig;
	private readonly IAlertsHelper _alertsHelper;
	private readonly ILogger _logger;
	private readonly IActivityIndicator _activityIndicator;
	private readonly IMapper<Modules.TimeOff.Models.TimeOffRequestSummaryForManager, ManageTimeOffRequest> _timeOffRequestForManagerMapper;
	private readonly Services.ITimeOff _timeOffAuthApi;
	private readonly IToast _toastHelper;
	/// <summary>
	/// Set when fetching a further page throws; while true PopulateTimeOffRequestListItems shows a
	/// toast instead of loading, and only the accruals branch of RefreshTimeOffData clears it.
	/// </summary>
	private bool _isDataLoadingError = false;

	// current page number for getting time off details
	private int PAGE_NUMBER = 1;
	/// <summary>
	/// Not sent to the server; a returned page with at least this many rows is taken to mean more
	/// may follow, e.g. 20 rows sets GetNextPage, 13 rows clears it.
	/// </summary>
	public int PAGE_SIZE = 20;

	[ObservableProperty]
	private bool _hasData;

	/// <summary>
	/// Client ids from FilteredClientsMessage; the accruals path sends them to the server, and on
	/// the local path an empty list applies no client filter.
	/// </summary>
	[ObservableProperty]
	private List<int> _selectedClients;

	[ObservableProperty]
	private ObservableCollection<ManageTimeOffRequest> _timeOffRequests;

	[ObservableProperty]
	private List<string> _statusOptions;

	/// <summary>
	/// Full list from the last load; FilterData copies it before narrowing, so choosing another
	/// status starts again from every row.
	/// </summary>
	[ObservableProperty]
	private ObservableCollection<ManageTimeOffRequest> _unfilteredTimeOffRequests;

	[ObservableProperty]
	private string _selectedStatusOption;

	[ObservableProperty]
	private bool _isNavigationBack;

	[ObservableProperty]
	private bool _refreshData;

	[ObservableProperty]
	private bool _isRefreshing;

	[ObservableProperty]
	private ObservableCollection<GroupedManageTimeOffRequests> _tempTimeOffRequests;

	[ObservableProperty]
	private ObservableCollection<GroupedManageTimeOffRequests> _groupedTimeOffRequests;

	/// <summary>
	/// Holds the complete group for each collapsed status, found by GroupStatusCode, while the
	/// visible group is an empty copy.
	/// </summary>
	[ObservableProperty]
	private List<GroupedManageTimeOffRequests> _toggledRequests = new List<GroupedManageTimeOffRequests>();

	[ObservableProperty]
	private bool _pageLoaded;

	[ObservableProperty]
	private List<string> _sortOptions;

	[ObservableProperty]
	private string _selectedSortOption;

	/// <summary>
	/// Rows of the most recently fetched page on the accruals path; LoadOnDemandData asks for more
	/// only while it is non-empty, and the local path never sets it.
	/// </summary>
	[ObservableProperty]
	private List<ManageTimeOffRequest> _tor;

	/// <summary>
	/// Starts true and becomes false once a page comes back short or empty.
	/// </summary>
	[ObservableProperty]
	private bool _getNextPage = true;

	public EventHandler ScrollToTop { get; set; }
	public ICommand RefreshCommand { get; set; }

	public ManageTimeOffViewModel(
		IMobileAuthHcmClient mobileAuthHcmClient,
		IAuthenticatedApimClient authenticatedApimClient,
		IAppUtil appUtil,
		IAppConfiguration appConfig,
		IActivityIndicator activityIndicator,
		IAlertsHelper alertsHelper,
		ILogger logger,
		IMapper<Modules.TimeOff.Models.TimeOffRequestSummaryForManager, ManageTimeOffRequest> timeOffRequestForManagerMapper,
		IToast toastHelper)
	{
		_mobileAuthHcmClient = mobileAuthHcmClient;
		_authenticatedApimClient = authenticatedApimClient;
		_appUtil = appUtil;
		_appConfig = appConfig;
		_alertsHelper = alertsHelper;
		_logger = logger;
		_activityIndicator = activityIndicator;
		_timeOffRequestForManagerMapper = timeOffRequestForManagerMapper;
		_timeOffAuthApi = _authenticatedApimClient.CreateService<ITimeOff>();
		SelectedClients = new();

		// The message carries the new client selection; copying it into a new list raises the
		// property change, and FilterData then reloads or re-filters with it.
		WeakReferenceMessenger.Default.Register<ManageTimeOffViewModel, FilteredClientsMessage>(this, (recipient, message) =>
		{
			SelectedClients = new(message.Value);
			FilterData();
		});

		PageLoaded = false;
		FillPickerSortOptions();
		FillPickerStatusOptions();
		HasData = true;
		RefreshCommand = new Command(async () =>
		{
			IsRefreshing = true;
			await RefreshTimeOffData();
			IsRefreshing = false;
		});
		_toastHelper = toastHelper;
		if (_appUtil.LoadedFeature == AppFeature.FutureTimeOff)
		{
			IsRefreshing = true;
			InitializeData();
			IsRefreshing = false;
		}
	}

	// initialization-needing-refresh code
	public async Task OnNavigatedTo(bool refresh, bool isNavBack)
	{
		// Reloads only when returning here with RefreshData set; a plain return keeps the current
		// list, toggles and page position.
		if (refresh && isNavBack)
		{
			IsRefreshing = true;
			InitializeData();
			IsRefreshing = false;
		}
	}

	[RelayCommand]
	private async Task ShowDetails(ManageTimeOffRequest manageTimeOffRequest)
	{
		// An expired session sends the user to login instead of opening the detail page.
		if (!await _appUtil.HasValidSession())
		{
			await _appUtil.ShowLoginPage();

			return;
		}
		var navigationParameter = new Dictionary<string, object>
		{
			{ "TimeOffRequest", manageTimeOffRequest }
		};
		await Shell.Current.GoToAsync("ManageTimeOffDetail", navigationParameter);
	}

	[RelayCommand]
	public void ToggleListItems(GroupedManageTimeOffRequests groupedRequests)
	{
		// Groups are matched by status code rather than by reference, because each toggle replaces
		// the group object in the collection.
		var status = groupedRequests.GroupStatusCode;
		var groupToToggle = GroupedTimeOffRequests.Where(g => g.GroupStatusCode == status).FirstOrDefault();
		var toggleIndex = GroupedTimeOffRequests.IndexOf(groupToToggle);

		// A new group replaces the old one so the collection raises a replace notification; it
		// keeps the header and count, so a collapsed group still shows e.g. "(5)" with no rows.
		var newGroup = new GroupedManageTimeOffRequests(status)
		{
			GroupStatus = groupToToggle.GroupStatus,
			GroupCount = groupToToggle.GroupCount,
		};

		// A parked group for this status means it is collapsed: its rows move back and the parked
		// copy is dropped. Otherwise the current group, rows included, is parked and the visible
		// one left empty.
		if (ToggledRequests.Where(r => r.GroupStatusCode == status).Any())
		{
			var dataToRemove = ToggledRequests.Where(r => r.GroupStatusCode == status).First();
			newGroup.AddRange(dataToRemove);
			newGroup.IsCollapsed = false;
			ToggledRequests.Remove(dataToRemove);
		}
		else
		{
			newGroup.IsCollapsed = true;
			ToggledRequests.Add(groupToToggle);
		}

		GroupedTimeOffRequests[toggleIndex] = newGroup;
	}

	public void FillPickerSortOptions()
	{
		// Filled only while null, so repeated calls leave the existing options untouched.
		if (SortOptions == null)
		{
			SortOptions = new()
			{
				TextHelper.GetText("Oldest"),
				TextHelper.GetText("Newest"),
			};
		}
	}

	public void FillPickerStatusOptions()
	{
		if (StatusOptions == null)
		{
			StatusOptions = new()
			{
				TextHelper.GetText("Pending"),
				TextHelper.GetText("Approved"),
				TextHelper.GetText("Denied"),
				TextHelper.GetText("Canceled"),
			};
		}
	}

	public async Task InitializeData()
	{
		try
		{
			//List of requests from Appcache
			var timeOffRequests = _appUtil.ManageTimeOffRequests;
			// Runs first so status and sort have values; on the first call, setting them fires the
			// change handlers, which on the accruals path can already start server reloads.
			DefaultFilterAndSort();

			// Cached rows are shown without a network call; an empty cache triggers a full
			// refresh.
			if (timeOffRequests.Any())
			{
				LoadTimeOffRequests(timeOffRequests);
			}
			else
			{
				await RefreshTimeOffData();
			}
			// Home holds a FutureTimeOff tile only where one was built, and FeatureDataHelper builds
			// none (a time-off approver gets the ApproveTimeOffRequest tile), so it may be missing.
			_appUtil.Features.FirstOrDefault(x => x.AppFeature == AppFeature.FutureTimeOff)?.ShouldRefreshTile = true;
			PageLoaded = true;
		}
		catch (Exception ex)
		{
			_logger.ReportException(ex);
			_activityIndicator?.HideActivityIndicator();
			System.Console.WriteLine("Error" + ex.Message);
		}
	}

	/// <summary>
	/// Rebuilds TimeOffRequests from the given rows, and a null list yields an empty collection.
	/// UnfilteredTimeOffRequests then points at this same instance until FilterData copies it.
	/// Server rows are only reordered, while local rows are filtered first.
	/// </summary>
	private void LoadTimeOffRequests(List<ManageTimeOffRequest> timeOffRequests)
	{
		TimeOffRequests = new ObservableCollection<ManageTimeOffRequest>();
		if (timeOffRequests != null)
		{
			foreach (var item in timeOffRequests)
			{
				TimeOffRequests.Add(item);
			}
		}

		UnfilteredTimeOffRequests = TimeOffRequests;

		if (!_appUtil.HasAccruals)
		{
			FilterData();
			return;
		}

		SortData();
	}

	public async Task RefreshTimeOffData()
	{
		try
		{
			_activityIndicator.ShowActivityIndicator();
			List<ManageTimeOffRequest> timeOffManageRequests = new();

			if (_appUtil.HasAccruals)
			{
				_isDataLoadingError = false;
				// Each refresh starts again at page 1 and clears any earlier paging error.
				PAGE_NUMBER = 1;
				TimeOffRequestStatusType statusType = new TimeOffRequestStatusType();
				// If the status text does not parse, TryParse leaves the enum's default value.
				Enum.TryParse(SelectedStatusOption, out statusType);
				GetTimeOffRequestObject getTimeOffRequestObject = new GetTimeOffRequestObject(SelectedClients.ToArray(), statusType, SelectedSortOption == TextHelper.GetText("Newest") ? "descending" : "ascending", PAGE_NUMBER);
				var timeOffRequests = await _timeOffAuthApi.GetTimeOffRequestsForManager(getTimeOffRequestObject);
				if (timeOffRequests.Any())
				{
					Tor = timeOffRequests.Select(x => _timeOffRequestForManagerMapper.Map(x)).ToList();
					// When Tor is null the lifted comparison yields false.
					GetNextPage = Tor?.Count >= PAGE_SIZE;
					timeOffManageRequests = Tor;
				}
			}
			else
			{
				// All of the user's clients are requested rather than SelectedClients; status and
				// client narrowing happen afterwards in FilterData.
				var timeOffAuthApi = _authenticatedApimClient.CreateService<ITimeOff>();
				var allClientsFeins = new List<string>();
				foreach (var client in _appUtil.AuthResult.AllClients)
				{
					allClientsFeins.Add(client.ClientId.ToString());
				}

				GetTimeOffRequestObject getTimeOffRequestObject = new GetTimeOffRequestObject(allClientsFeins.Select(int.Parse).ToArray());
				var timeOffRequests = await timeOffAuthApi.GetManagerTimeOffRequests(getTimeOffRequestObject);
				if (timeOffRequests.Any())
				{
					timeOffManageRequests = timeOffRequests;
				}
			}

			// An empty result sets HasData false but leaves the cache and the rows already shown
			// unchanged.
			if (timeOffManageRequests.Any())
			{
				HasData = true;
				_appUtil.ManageTimeOffRequests = timeOffManageRequests;
				LoadTimeOffRequests(timeOffManageRequests);
			}
			else
			{
				HasData = false;
			}

		}
		catch (Exception ex)
		{
			// Failures are logged and end in the empty state instead of reaching the refresh
			// command.
			HasData = false;
			_logger.ReportException(ex);
			_activityIndicator.HideActivityIndicator();
		}

		_activityIndicator.HideActivityIndicator();
	}

	public void PopulateTimeOffRequestListItems()
	{
		// After a failed page load no further pages are requested until a refresh clears the flag.
		if (_isDataLoadingError)
		{
			_toastHelper.ShowToast(TextHelper.GetText("FailedAdditionalTimeOffRecords"), false);
			return;
		}

		_isDataLoadingError = false;
		LoadOnDemandData();
	}

	/// <summary>
	/// Declared async void, so callers cannot await it or observe its failures; errors are caught
	/// here and recorded in _isDataLoadingError.
	/// </summary>
	public async void LoadOnDemandData()
	{
		try
		{
			if (!await _appUtil.HasValidSession())
			{
				await _appUtil.ShowLoginPage();
                return;
			}

			if (GetNextPage)
			{
				if (Tor != null && Tor.Count > 0)
				{
					// The rows already shown are copied first, so the new page is appended after
					// them.
					List<ManageTimeOffRequest> manageTimeOffRequests = new List<ManageTimeOffRequest>();

					foreach (ManageTimeOffRequest manageTimeOffRequest in TimeOffRequests)
					{
						manageTimeOffRequests.Add(manageTimeOffRequest);
					}
					HasData = true;
					TimeOffRequestStatusType statusType = new TimeOffRequestStatusType();
					Enum.TryParse(SelectedStatusOption, out statusType);
					int[] cIds = SelectedClients.ToArray();
					TimeOffRequestStatusType status = statusType;
					var direction = SelectedSortOption == TextHelper.GetText("Newest") ? "descending" : "ascending";
					// The page number advances before the call, so after page 1 this requests page
					// 2; if the call throws, the number stays advanced and the error flag blocks
					// further pages.
					GetTimeOffRequestObject getTimeOffRequestObject = new GetTimeOffRequestObject(cIds, status, direction, ++PAGE_NUMBER);
					var timeOffRequests = await _timeOffAuthApi.GetTimeOffRequestsForManager(getTimeOffRequestObject);

					if (timeOffRequests.Any())
					{
						// E.g. 20 rows shown plus a 7-row page gives 27 rows and GetNextPage
						// false.
						Tor = timeOffRequests.Select(x => _timeOffRequestForManagerMapper.Map(x)).ToList();
						GetNextPage = Tor?.Count >= PAGE_SIZE;
						manageTimeOffRequests.AddRange(Tor);
						HasData = true;
						_appUtil.ManageTimeOffRequests = manageTimeOffRequests;
						LoadTimeOffRequests(manageTimeOffRequests);
					}
					else
					{
						GetNextPage = false;
					}
				}
				else
				{
					GetNextPage = false;
				}
			}
		}
		catch (Exception ex)
		{
			HasData = false;
			_logger.ReportException(ex);
			_isDataLoadingError = true;
		}
	}

	// This SortData function is called whenever we sort the future requests and also when we filter through the options
	public void SortData()
	{
		// Reorders in place by FromDate, keeping the same collection instance; a sort text
		// matching neither option leaves the order as it is.
		if (SelectedSortOption == TextHelper.GetText("Oldest") && TimeOffRequests != null)
		{
			var orderedItems = TimeOffRequests.OrderBy(o => o.FromDate).ToList();
			TimeOffRequests.Clear();
			foreach (var item in orderedItems)
			{
				TimeOffRequests.Add(item);
			}
		}
		else if (SelectedSortOption == TextHelper.GetText("Newest") && TimeOffRequests != null)
		{
			var orderedItems = TimeOffRequests.OrderByDescending(o => o.FromDate).ToList();
			TimeOffRequests.Clear();
			foreach (var item in orderedItems)
			{
				TimeOffRequests.Add(item);
			}
		}
		if (TimeOffRequests is not null
			&& TimeOffRequests.Count > 0)
		{
			ScrollToTop?.Invoke(this, EventArgs.Empty);
		}
	}

	// Fill in the filter and sort to default values when searching for requests
	public void DefaultFilterAndSort()
	{
		// Defaults apply only where nothing is selected, so a user's choices survive
		// re-initialization.
		if (SelectedStatusOption == null)
		{
			SelectedStatusOption = TextHelper.GetText("Pending");
		}

		if (SelectedSortOption == null)
		{
			SelectedSortOption = TextHelper.GetText("Oldest");
		}
	}

	// Function to re-sort after group toggling
	private void SortGroupedData(string sortOrder, int groupIndex)
	{
		// Group name and expansion status
		var status = GroupedTimeOffRequests[groupIndex].GroupStatusCode;
		// Captured before SortedGroupedRequests replaces the group, which would lose the collapsed
		// flag; it is restored at the end.
		var groupExpanded = GroupedTimeOffRequests[groupIndex].IsCollapsed;

		// New list for the sorted requests to go in
		var statusSort = new List<ManageTimeOffRequest>();
		if (sortOrder == TextHelper.GetText("OldestToNewest"))
		{
			// Sort the base item
			statusSort = GroupedTimeOffRequests[groupIndex].OrderBy(r => r.CreateDate).ToList();
			SortedGroupedRequests(groupIndex, statusSort);

			// A collapsed group's visible copy is empty, so its new header would read "(0)"; the
			// header and count are taken back from the parked group, e.g. "(5)".
			if (ToggledRequests.Where(r => r.GroupStatusCode == status).Any())
			{
				// Sort the group that is toggled
				var toggledList = ToggledRequests.Where(r => r.GroupStatusCode == status).First();
				var toggleSort = toggledList.OrderBy(r => r.CreateDate).ToList();
				SortedToggledRequests(status, toggleSort);

				// Reset the group expanded back to being expanded
				GroupedTimeOffRequests[groupIndex].GroupStatus = toggledList.GroupStatus;
				GroupedTimeOffRequests[groupIndex].GroupCount = toggledList.GroupCount;
				GroupedTimeOffRequests[groupIndex].IsCollapsed = true;
			}
		}
		else if (sortOrder == TextHelper.GetText("NewestToOldest"))
		{
			// Sort the base item
			statusSort = GroupedTimeOffRequests[groupIndex].OrderByDescending(r => r.CreateDate).ToList();
			SortedGroupedRequests(groupIndex, statusSort);

			if (ToggledRequests.Where(r => r.GroupStatusCode == status).Any())
			{
				// Sort the group that is toggled
				var toggledList = ToggledRequests.Where(r => r.GroupStatusCode == status).First();
				var toggleSort = toggledList.OrderByDescending(r => r.CreateDate).ToList();
				SortedToggledRequests(status, toggleSort);

				// Reset the group expanded back to being expanded
				GroupedTimeOffRequests[groupIndex].GroupStatus = toggledList.GroupStatus;
				GroupedTimeOffRequests[groupIndex].GroupCount = toggledList.GroupCount;
			}
		}
		GroupedTimeOffRequests[groupIndex].IsCollapsed = groupExpanded;
	}

	// This function is what sorts by the filter options: types of requests
	public void FilterData()
	{
		// On the accruals path the server does the filtering, so a new status or client set means
		// a reload. It is not awaited: the SortData at the end runs on the rows already shown, and
		// the new rows are sorted again when loaded.
		if (_appUtil.HasAccruals && SelectedStatusOption != null)
		{
			RefreshTimeOffData();
		}

		else if (SelectedStatusOption != null && TimeOffRequests != null)
		{
			var statusSort = new List<ManageTimeOffRequest>();
			// A copy is taken so that clearing TimeOffRequests below does not empty
			// UnfilteredTimeOffRequests, which shares the instance after a load.
			TimeOffRequests = new ObservableCollection<ManageTimeOffRequest>(UnfilteredTimeOffRequests);
			// Status matching is an exact, case-sensitive comparison of StatusCode with the
			// selected option text.
			statusSort = TimeOffRequests.Where(tor => tor.StatusCode.Equals(SelectedStatusOption)).ToList();

			if (SelectedClients.Any())
			{
				// E.g. 10 rows with 4 Pending, 3 of them for client 101: Pending with [101]
				// selected leaves 3.
				statusSort = statusSort.Where(tor => SelectedClients.Contains(tor.ClientId)).ToList();
			}

			TimeOffRequests.Clear();
			foreach (var item in statusSort)
			{
				TimeOffRequests.Add(item);
			}

			HasData = true;

			if (!TimeOffRequests.Any())
			{
				HasData = false;
			}
		}
		else
		{
			HasData = false;
		}

		SortData();
	}

	// Update base data for grouped lists
	private void SortedGroupedRequests(int index, List<ManageTimeOffRequest> data)
	{
		var newGroup = new GroupedManageTimeOffRequests(GroupedTimeOffRequests[index].GroupStatusCode);
		newGroup.AddRange(data);
		var groupStatusName = ResourceHelper.GetText(GroupedTimeOffRequests[index].GroupStatusCode ?? "");
		// The header is the looked-up name followed by the row count, ending in " (3)" for three
		// rows.
		newGroup.GroupStatus = $"{ResourceHelper.GetText(groupStatusName)} ({data.Count})";
		newGroup.GroupCount = data.Count;
		GroupedTimeOffRequests[index] = newGroup;
	}

	// Update toggled data for grouped lists
	private void SortedToggledRequests(string status, List<ManageTimeOffRequest> data)
	{
		// Callers first check that a parked group exists for this status, since First throws
		// otherwise.
		var toggledAndSortedList = ToggledRequests.Where(r => r.GroupStatusCode == status).First();
		var newGroup = new GroupedManageTimeOffRequests(status);
		newGroup.AddRange(data);
		var groupStatusName = ResourceHelper.GetText(status ?? "");
		newGroup.GroupStatus = $"{ResourceHelper.GetText(groupStatusName)} ({data.Count})";
		newGroup.GroupCount = data.Count;

		ToggledRequests.Remove(toggledAndSortedList);
		// The parked group is replaced rather than edited; its position in the list does not
		// matter, because lookups go by status code.
		ToggledRequests.Add(newGroup);
	}

	partial void OnSelectedStatusOptionChanged(string oldValue, string newValue)
	{
		// Null and unchanged values are ignored, so only a real change re-filters.
		if (newValue != null
			&& newValue != oldValue)
		{
			FilterData();
		}
	}

	partial void OnSelectedSortOptionChanged(string oldValue, string newValue)
	{
		// Telemetry is sent only once the page has loaded, so defaults set during initialization
		// are not tracked.
		if (PageLoaded)
		{
			_logger.TrackEvent("Multi-FEIN: User changed time off filter status");
		}

		if (newValue != null
			&& newValue != oldValue)
		{
			// While more pages remain on the server, a local sort would order only what is loaded,
			// so the list is fetched again. Once everything is loaded, or on the local path,
			// reordering in memory is enough.
			if(_appUtil.HasAccruals && GetNextPage)
            {
				// RefreshTimeOffData starts again from page 1 in the newly chosen order and
				// replaces the loaded rows.
				PAGE_NUMBER = 0;
				RefreshTimeOffData();
			}
			else
            {
				SortData();
			}
			
		}
	}
}
