/*
 * Lets a user choose which shift request types and statuses to show, then hands that choice back
 * as a Filter. The constructor builds two checkbox lists with every box checked. Trade, Cover and
 * Drop are added only when the matching user setting allows them, and PickUp is always added.
 * OnNavigatedTo rebuilds both lists from a Filter passed in as AppliedFilters. The tap and reset
 * commands flip IsChecked and then replace the lists so the view refreshes. ApplyFiltersCommand
 * turns the checkboxes into a new Filter and returns it through GoBackAsync under the key
 * filterOptions.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using DralaVan.Modules.Schedule.Helpers;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Xamarin.Forms;
using System.Windows.Input;
using DralaVan.Shared.ServiceClients;

namespace DralaVan.Modules.Schedule.ViewModels
{
	public class ManageScheduleRequestsFiltersViewModel : ViewModelBase
	{
		private readonly INavigationService _navigationService;
		private readonly IAppUtil _appUtil;
		private readonly ILogger _logger;
		private readonly IAuthenticatedApimClient _apimClient;
		private readonly IScheduleService _scheduleApi;
		/// <summary>
		/// These are custom DateTime formats in which the T and the zeros are copied literally, so
		/// only the date varies: every start is midnight and every end is 23:59:59. The ':' is the
		/// culture's time separator, which is why these formats are always used with the fixed
		/// en-US culture below.
		/// </summary>
		private const string startAtFormatConst = "yyyy-MM-ddT00:00:00";
		private const string endAtFormatConst = "yyyy-MM-ddT23:59:59";
		private readonly CultureInfo _culture = new CultureInfo("en-US");

		public ManageScheduleRequestsFiltersViewModel(IAuthenticatedApimClient apimClient, INavigationService navigationService, IAppUtil appUtil, ILogger logger) : base(navigationService)
		{
			_navigationService = navigationService;
			_appUtil = appUtil;
			_logger = logger;
			_apimClient = apimClient;

			GoBackCommand = new DelegateCommand(GoBack);
			ApplyFiltersCommand = new Command(() => { ApplyFilters(); });
			_scheduleApi = _apimClient.CreateService<IScheduleService>();

			RequestTypeCheckBoxTappedCommand = new DelegateCommand<RequestTypeData>(RequestTypeCheckBoxTapped);
			RequestStatusCheckBoxTappedCommand = new DelegateCommand<RequestStatusData>(RequestStatusCheckBoxTapped);
			ResetCommand = new Command(Reset);
			
			_logger.TrackEvent("Request approvals filters screen loaded");
			
			RequestTypes = new ObservableCollection<RequestTypeData>();
			
			if (_appUtil.UserSettings.EmployeesCanTradeShifts)
			{
				RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.Trade, IsChecked = true, Text = TextHelper.GetText("Trade") });
			}

			if (_appUtil.UserSettings.EmployeesCanCoverShifts)
			{
				RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.Cover, IsChecked = true, Text = TextHelper.GetText("Cover") });
			}
			if (_appUtil.UserSettings.EmployeeCanDropShifts)
			{
				RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.Drop, IsChecked = true, Text = TextHelper.GetText("Drop") });
			}
			RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.PickUp, IsChecked = true, Text = TextHelper.GetText("PickUp") });

			// Order matters here because GoBackAndRefresh reads this list by index, so Pending,
			// Approved, Rejected and Canceled must stay at positions 0 to 3. Pending is created
			// checked and disabled.
			RequestStatuses = new ObservableCollection<RequestStatusData>
			{
				new RequestStatusData { RequestStatus = RequestStatus.Pending, IsChecked = true, IsEnabled = false, Text = TextHelper.GetText("Pending") },
				new RequestStatusData { RequestStatus = RequestStatus.Approved, IsChecked = true, Text = TextHelper.GetText("Approved") },
				new RequestStatusData { RequestStatus = RequestStatus.Rejected, IsChecked = true, Text = TextHelper.GetText("Rejected") },
				new RequestStatusData { RequestStatus = RequestStatus.Canceled, IsChecked = true, Text = TextHelper.GetText("Canceled") },
			};
		}

		private bool _isLoading;
		public bool IsLoading 
		{
			get { return _isLoading; }
			set { SetProperty(ref _isLoading, value); }
		}
		public RefreshObject _refreshObj;
		private bool _isRefreshing;
		private ObservableCollection<RequestTypeData> _requestTypes;
		private ObservableCollection<RequestStatusData> _requestStatuses;

		public DelegateCommand GoBackCommand { get; }
		public ICommand ApplyFiltersCommand { get; private set; }
		public ICommand RequestTypeCheckBoxTappedCommand { get; }
		public ICommand RequestStatusCheckBoxTappedCommand { get; }
		public ICommand ResetCommand { get; private set; }

		public RefreshObject RefreshObj
		{
			get { return _refreshObj; }
			set { SetProperty(ref _refreshObj, value); }
		}

		public bool IsRefreshing
		{
			get => _isRefreshing;
			set => SetProperty(ref _isRefreshing, value);
		}

		public ObservableCollection<RequestTypeData> RequestTypes
		{
			get => _requestTypes;
			set => SetProperty(ref _requestTypes, value);
		}

		public ObservableCollection<RequestStatusData> RequestStatuses
		{
			get => _requestStatuses;
			set => SetProperty(ref _requestStatuses, value);
		}

		private bool _isPendingTab;
		public bool IsPendingTab
		{
			get => _isPendingTab;
			set => SetProperty(ref  _isPendingTab, value);
		}

		private Filter _filterOptions;
		public Filter FilterOptions
		{
			get => _filterOptions;
			set => SetProperty(ref _filterOptions, value);
		}

		/// <summary>
		/// Without an AppliedFilters value, the constructor's all-checked lists stay as they are.
		/// With one, both lists are rebuilt so each checkbox shows the inverse of its Hide flag:
		/// for example, HideDropRequests true gives an unchecked Drop box.
		/// </summary>
		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			// This is read before the lists are built because the layout of the status list
			// depends on it.
			IsPendingTab = parameters.GetValue<bool>("IsPendingTab");

			if (parameters.GetValue<Filter>("AppliedFilters") != null)
			{
				FilterOptions = parameters.GetValue<Filter>("AppliedFilters");
                RequestTypes = new ObservableCollection<RequestTypeData>();
				
				// The same setting checks as in the constructor are applied, so a type the user
				// cannot use never appears even if the saved filter carries a flag for it.
				if (_appUtil.UserSettings.EmployeesCanTradeShifts)
				{
					RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.Trade, IsChecked = !(bool)_filterOptions.HideTradeRequests, Text = TextHelper.GetText("Trade") });
				}
				
				if (_appUtil.UserSettings.EmployeesCanCoverShifts)
				{
					RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.Cover, IsChecked = !(bool)_filterOptions.HideCoverRequests, Text = TextHelper.GetText("Cover") });
				}

				if (_appUtil.UserSettings.EmployeeCanDropShifts)
				{
					RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.Drop, IsChecked = !(bool)_filterOptions.HideDropRequests, Text = TextHelper.GetText("Drop") });
				}
				
				RequestTypes.Add(new RequestTypeData() { ShiftRequestType = ShiftRequestType.PickUp, IsChecked = !(bool)_filterOptions.HideOpenRequests, Text = TextHelper.GetText("PickUp") });

				// On the pending tab only the fixed Pending entry is shown, and GoBackAndRefresh
				// relies on IsPendingTab to avoid indexing past that single item.
				if (_isPendingTab)
				{
					RequestStatuses = new ObservableCollection<RequestStatusData>
					{

						new RequestStatusData { RequestStatus = RequestStatus.Pending, IsChecked = true, IsEnabled = false, Text = TextHelper.GetText("Pending") }
					};
				}
				else
				{
					RequestStatuses = new ObservableCollection<RequestStatusData>
					{
						new RequestStatusData { RequestStatus = RequestStatus.Pending, IsChecked = true, IsEnabled = false, Text = TextHelper.GetText("Pending") },
						new RequestStatusData { RequestStatus = RequestStatus.Approved, IsChecked = !(bool)_filterOptions.HideApprovedRequests, Text = TextHelper.GetText("Approved") },
						new RequestStatusData { RequestStatus = RequestStatus.Rejected, IsChecked = !(bool)_filterOptions.HideRejectedRequests, Text = TextHelper.GetText("Rejected") },
						new RequestStatusData { RequestStatus = RequestStatus.Canceled, IsChecked = !(bool)_filterOptions.HideCanceledRequests, Text = TextHelper.GetText("Canceled") }
					};
				}
			}
		}

		public override void Initialize(INavigationParameters parameters)
		{
			base.Initialize(parameters);
		}

		private async void GoBack()
		{
			await _navigationService.GoBackAsync();
		}

		private void ApplyFilters()
		{
			_logger.TrackEvent("Requests Approvals Filters applied");
			GoBackAndRefresh();
		}

		/// <summary>
		/// Builds the returned Filter from the current checkboxes.
		/// </summary>
		private async void GoBackAndRefresh()
		{
			// Types are looked up by value rather than by position because Trade, Cover and Drop
			// may be absent. A missing type gives null, which the property pattern below treats as
			// unchecked: with trade shifts disabled, for example, HideTradeRequests is true.
			var tradeType = RequestTypes.FirstOrDefault(el => el.ShiftRequestType == ShiftRequestType.Trade);
			var coverType = RequestTypes.FirstOrDefault(el => el.ShiftRequestType == ShiftRequestType.Cover);
			var dropType = RequestTypes.FirstOrDefault(el => el.ShiftRequestType == ShiftRequestType.Drop);
			var openType = RequestTypes.FirstOrDefault(el => el.ShiftRequestType == ShiftRequestType.PickUp);

			// The date range runs from midnight ten years before today to 23:59:59 ten years
			// after, so only type and status narrow the results. IsPendingTab is tested first so
			// the || short-circuits, and indices 1 to 3 are never read from the one-item pending
			// list. On that tab, approved, rejected and canceled requests are always hidden.
			var filterOptions = new Filter
			{
				StartAt = DateTime.Today.AddYears(-10).ToString(startAtFormatConst, _culture),
				EndAt = DateTime.Today.AddYears(10).ToString(endAtFormatConst, _culture),
				HideTradeRequests = !(tradeType is { IsChecked: true }),
				HideCoverRequests = !(coverType is { IsChecked: true }),
				HideDropRequests = !(dropType is { IsChecked: true }),
				HideOpenRequests = !(openType is { IsChecked: true }),
				HideApprovedRequests = IsPendingTab || !RequestStatuses[1].IsChecked,
				HideRejectedRequests = IsPendingTab || !RequestStatuses[2].IsChecked,
				HidePendingRequests = !RequestStatuses[0].IsChecked,
				HideCanceledRequests = IsPendingTab || !RequestStatuses[3].IsChecked
			};

			// The previous page must read the result under filterOptions, which is a different key
			// from the AppliedFilters key this page receives.
			var navigationParams = new NavigationParameters
			{
				{"filterOptions", filterOptions}
			};
			await _navigationService.GoBackAsync(navigationParams);
		}

		/// <summary>
		/// Toggles the item that matches the tapped type; each type is added at most once, so a
		/// single item flips. Replacing the collection with a copy of itself gives the property a
		/// new reference, so SetProperty raises a change notification and bound views re-read each
		/// IsChecked.
		/// </summary>
		private void RequestTypeCheckBoxTapped(RequestTypeData tappedRequestType)
		{
			foreach (var item in RequestTypes)
			{
				if (tappedRequestType.ShiftRequestType == item.ShiftRequestType)
				{
					item.IsChecked = !item.IsChecked;
				}
			}
			
			RequestTypes = new ObservableCollection<RequestTypeData>(RequestTypes);
		}

		/// <summary>
		/// Uses the same toggle-and-replace approach as for request types, matched on status
		/// instead.
		/// </summary>
		private void RequestStatusCheckBoxTapped(RequestStatusData tappedRequestStatus)
		{
			foreach (var item in RequestStatuses)
			{
				if (tappedRequestStatus.RequestStatus == item.RequestStatus)
				{
					item.IsChecked = !item.IsChecked;

				}
			}
			
			RequestStatuses = new ObservableCollection<RequestStatusData>(RequestStatuses);
		}

		/// <summary>
		/// Checks every box, including the disabled Pending entry, then replaces both collections
		/// so the view picks up the change. Nothing is returned to the previous page until filters
		/// are applied.
		/// </summary>
		private void Reset()
		{
			foreach (var item in RequestTypes)
			{
				item.IsChecked = true;
			}
			
			foreach (var item in RequestStatuses)
			{
				item.IsChecked = true;
			}

			RequestTypes = new ObservableCollection<RequestTypeData>(RequestTypes);
			RequestStatuses = new ObservableCollection<RequestStatusData>(RequestStatuses);

		}
	}
}
