/*
 * Backs a filter screen for shift requests and sends the user's choices back to the previous page.
 * It holds a date range, four request-type checkboxes, four request-status checkboxes and a
 * co-worker picker. On arrival, a Filter passed as "AppliedFilters" is unpacked into these fields,
 * then the co-worker list is loaded from the schedule service and the stored employee id is
 * matched to a name. Checkbox taps and Reset change item flags, then replace the collections so
 * bindings refresh. Applying turns the fields back into a Filter, inverting each checkbox into a
 * Hide flag, and returns it as "RequestsRequestModel".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DralaVan.Shared.ServiceClients;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Shared.Utilities;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using DralaVan.Modules.Schedule.Models;
using Xamarin.Forms;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Modules.Schedule.Helpers;
using System.Globalization;

namespace DralaVan.Modules.Schedule.ViewModels
{
    /// <summary>
    /// Filter state lives in bindable properties; the two checkbox lists are positional, and
    /// GoBackAndRefresh reads them by index, so their order must stay as built in the constructor
    /// and OnNavigatedTo.
    /// </summary>
    public class RequestsFiltersViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IAuthenticatedApimClient _apimClient;
        /// <summary>
        /// Schedule service proxy, created once in the constructor from the authenticated client
        /// and used to fetch the co-worker list.
        /// </summary>
        private readonly IScheduleService _scheduleApi;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IToast _toastHelper;


        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set { SetProperty(ref _isLoading, value); }
        }

        /// <summary>
        /// Public backing field for RefreshObj; writing this field directly raises no change
        /// notification, unlike writing the property.
        /// </summary>
        public RefreshObject _refreshObj;

        private bool _isRefreshing;

        /// <summary>
        /// Both dates are kept as strings in the en-US format produced by DateTimeHelper and are
        /// copied into the Filter unchanged.
        /// </summary>
        private string _fromDate;
        private string _toDate;

        public System.Windows.Input.ICommand ApplyFiltersCommand { get; private set; }

        /// <summary>
        /// Fixed culture used to parse StartAt and EndAt of an incoming Filter, so month/day order
        /// does not depend on the device's culture setting.
        /// </summary>
        private readonly CultureInfo _culture = new CultureInfo("en-US");

        private ObservableCollection<RequestTypeData> _requestTypes;

        private ObservableCollection<RequestStatusData> _requestStatuses;
        /// <summary>
        /// Full employee records from the service; CoWorkersOptions holds just their names for the
        /// picker, and a picked name is mapped back to an id by searching this list.
        /// </summary>
        private ObservableCollection<EmployeeEmploymentModel> _coWorkers;
        private List<string> _coWorkersOptions;
        /// <summary>
        /// Name currently picked in the picker; null means the filter carries no employee.
        /// </summary>
        private string _selectedCoWorkerOption;
        /// <summary>
        /// Employee id carried in from an applied Filter; SetCoWorkerPickerOptions uses it to
        /// preselect the matching name once the list arrives.
        /// </summary>
        private Guid? _selectedCoWorkerId;

        public DelegateCommand GoBackCommand { get; }
        public System.Windows.Input.ICommand RequestTypeCheckBoxTappedCommand { get; }
        public System.Windows.Input.ICommand RequestStatusCheckBoxTappedCommand { get; }
        public System.Windows.Input.ICommand ResetCommand { get; private set; }

        public System.Windows.Input.ICommand ClearOptionCommand { get; private set; }

        public RefreshObject RefreshObj
        {
            get { return _refreshObj; }
            set { SetProperty(ref _refreshObj, value, "RefreshObj"); }
        }

        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                SetProperty(ref _isRefreshing, value, "IsRefreshing");
            }
        }

        public string FromDate
        {
            get { return _fromDate; }
            set { SetProperty(ref _fromDate, value, "FromDate"); }
        }

        public string ToDate
        {
            get { return _toDate; }
            set { SetProperty(ref _toDate, value, "ToDate"); }
        }

        public ObservableCollection<RequestTypeData> RequestTypes
        {
            get { return _requestTypes; }
            set { SetProperty(ref _requestTypes, value, "RequestTypes"); }
        }

        public ObservableCollection<RequestStatusData> RequestStatuses
        {
            get { return _requestStatuses; }
            set { SetProperty(ref _requestStatuses, value, "RequestStatuses"); }
        }

        public ObservableCollection<EmployeeEmploymentModel> CoWorkers
        {
            get { return _coWorkers; }
            set { SetProperty(ref _coWorkers, value); }
        }

        public List<string> CoWorkersOptions
        {
            get { return _coWorkersOptions; }
            set { SetProperty(ref _coWorkersOptions, value); }
        }

        public string SelectedCoWorkerOption
        {
            get { return _selectedCoWorkerOption; }
            set { SetProperty(ref _selectedCoWorkerOption, value); }
        }

        public Guid? SelectedCoWorkerId
        {
            get { return _selectedCoWorkerId; }
            set { SetProperty(ref _selectedCoWorkerId, value); }
        }

        public RequestsFiltersViewModel(IAuthenticatedApimClient apimClient, INavigationService navigationService, IAppUtil appUtil, ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;

            GoBackCommand = new DelegateCommand(GoBack);

            ApplyFiltersCommand = new Command(() => { ApplyFilters(); });

            ClearOptionCommand = new Command<string>(ClearOption);

            // Created here in the constructor, so the service exists before OnNavigatedTo starts
            // loading co-workers.
            _scheduleApi = _apimClient.CreateService<IScheduleService>();

            // Default range runs from 14 days before today to one month after today; Reset repeats
            // these same two lines, so change both together.
            FromDate = DateTimeHelper.Get_enUS_DateString(Convert.ToDateTime(DateTime.Today.AddDays(-14)));
            ToDate = DateTimeHelper.Get_enUS_DateString(Convert.ToDateTime(DateTime.Today.AddMonths(1)));

            RequestTypeCheckBoxTappedCommand = new DelegateCommand<RequestTypeData>(RequestTypeCheckBoxTapped);
            RequestStatusCheckBoxTappedCommand = new DelegateCommand<RequestStatusData>(RequestStatusCheckBoxTapped);

            ResetCommand = new Command(Reset);

            _logger.TrackEvent("Request filters screen loaded");

            // Order here is Trade, Cover, Drop, PickUp; GoBackAndRefresh maps indices 0 to 3 onto
            // the Hide flags in exactly this order.
            RequestTypes = new ObservableCollection<RequestTypeData>
            {
                new RequestTypeData
                {
                    ShiftRequestType = ShiftRequestType.Trade,
                    IsChecked = true,
                    Text = TextHelper.GetText("Trade")
                },
                new RequestTypeData
                {
                    ShiftRequestType = ShiftRequestType.Cover,
                    IsChecked = true,
                    Text = TextHelper.GetText("Cover")
                },
                new RequestTypeData
                {
                    ShiftRequestType = ShiftRequestType.Drop,
                    IsChecked = true,
                    Text = TextHelper.GetText("Drop")
                },
                new RequestTypeData
                {
                    ShiftRequestType = ShiftRequestType.PickUp,
                    IsChecked = true,
                    Text = TextHelper.GetText("PickUp")
                }
            };
            // Order is Pending, Approved, Rejected, Cancelled; GoBackAndRefresh reads index 0 as
            // Pending and index 1 as Approved, so this order is part of the contract.
            RequestStatuses = new ObservableCollection<RequestStatusData>
            {
                new RequestStatusData
                {
                    RequestStatus = RequestStatus.Pending,
                    IsChecked = true,
                    Text = TextHelper.GetText("Pending")
                },
                new RequestStatusData
                {
                    RequestStatus = RequestStatus.Approved,
                    IsChecked = true,
                    Text = TextHelper.GetText("Approved")
                },
                new RequestStatusData
                {
                    RequestStatus = RequestStatus.Rejected,
                    IsChecked = true,
                    Text = TextHelper.GetText("Rejected")
                },
                new RequestStatusData
                {
                    RequestStatus = RequestStatus.Cancelled,
                    IsChecked = true,
                    Text = TextHelper.GetText("Canceled")
                }
            };
        }

        /// <summary>
        /// When the caller passes its current Filter as "AppliedFilters", the screen shows it
        /// instead of the defaults: each checkbox is the inverse of its Hide flag, so
        /// HideDropRequests true leaves Drop unchecked.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if(parameters.GetValue<Filter>("AppliedFilters") != null)
            {
                Filter filter = parameters.GetValue<Filter>("AppliedFilters");

                // Dates are parsed with en-US rules and reformatted by the same helper, so a
                // Filter built by this screen comes back as the same strings.
                FromDate = DateTimeHelper.Get_enUS_DateString(Convert.ToDateTime(filter.StartAt, _culture));
                ToDate = DateTimeHelper.Get_enUS_DateString(Convert.ToDateTime(filter.EndAt, _culture));

                // Lists are rebuilt in the same order as in the constructor, so the index-based
                // reads in GoBackAndRefresh still line up.
                RequestTypes = new ObservableCollection<RequestTypeData>
                {
                    new RequestTypeData
                    {
                        ShiftRequestType = ShiftRequestType.Trade,
                        IsChecked = !filter.HideTradeRequests.Value,
                        Text = TextHelper.GetText("Trade")
                    },
                    new RequestTypeData
                    {
                        ShiftRequestType = ShiftRequestType.Cover,
                        IsChecked = !filter.HideCoverRequests.Value,
                        Text = TextHelper.GetText("Cover")
                    },
                    new RequestTypeData
                    {
                        ShiftRequestType = ShiftRequestType.Drop,
                        IsChecked = !filter.HideDropRequests.Value,
                        Text = TextHelper.GetText("Drop")
                    },
                    new RequestTypeData
                    {
                        ShiftRequestType = ShiftRequestType.PickUp,
                        IsChecked = !filter.HideOpenRequests.Value,
                        Text = TextHelper.GetText("PickUp")
                    }
                };
                RequestStatuses = new ObservableCollection<RequestStatusData>
                {
                    new RequestStatusData
                    {
                        RequestStatus = RequestStatus.Pending,
                        IsChecked = !filter.HidePendingRequests.Value,
                        Text = TextHelper.GetText("Pending")
                    },
                    new RequestStatusData
                    {
                        RequestStatus = RequestStatus.Approved,
                        IsChecked = !filter.HideApprovedRequests.Value,
                        Text = TextHelper.GetText("Approved")
                    },
                    new RequestStatusData
                    {
                        RequestStatus = RequestStatus.Rejected,
                        IsChecked = !filter.HideRejectedRequests.Value,
                        Text = TextHelper.GetText("Rejected")
                    },
                    new RequestStatusData
                    {
                        RequestStatus = RequestStatus.Cancelled,
                        IsChecked = !filter.HideCanceledRequests.Value,
                        Text = TextHelper.GetText("Canceled")
                    }
                };
                // Set before the co-worker list loads; SetCoWorkerPickerOptions later turns this
                // id into a picker selection.
                SelectedCoWorkerId = filter.SelectedEmployeeId;
            }
            // Runs on every arrival, with or without a Filter, and is not awaited, so navigation
            // completes while the list is still loading; the picker fills in when the request
            // returns.
            SetCoWorkerPickerOptions();
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        /// <summary>
        /// Returns without parameters, so the previous page receives no new filter model.
        /// </summary>
        private async void GoBack()
        { 
            await _navigationService.GoBackAsync();
        }

        private void ApplyFilters()
        {
            _logger.TrackEvent("Request Filters applied");

            GoBackAndRefresh();
        }

        /// <summary>
        /// Builds the Filter from the current fields and hands it back to the previous page.
        /// </summary>
        private async void GoBackAndRefresh()
        {
            Guid? selectedCoWorkerId = null;
            // Only looks up an id when options were loaded and a name is picked; otherwise
            // SelectedEmployeeId stays null.
            if(CoWorkersOptions != null 
                && CoWorkersOptions.Count > 0
                && SelectedCoWorkerOption != null)
            {
                // Names are matched exactly and the first match wins, so two co-workers with the
                // same name both map to the first one's id.
                selectedCoWorkerId = CoWorkers.FirstOrDefault(emp => 
                    emp.EmployeeName == SelectedCoWorkerOption).EmployeeId;
            }

            // Each Hide flag is the negation of its checkbox: with Trade and Pending unchecked and
            // the rest checked, HideTradeRequests and HidePendingRequests are true and the other
            // six are false.
            RequestsReceivedRequestModel model = new RequestsReceivedRequestModel
            {
                Filter = new Filter
                {
                    StartAt = FromDate,
                    EndAt = ToDate,
                    HideTradeRequests = !RequestTypes[0].IsChecked,
                    HideCoverRequests = !RequestTypes[1].IsChecked,
                    HideDropRequests = !RequestTypes[2].IsChecked,
                    HideOpenRequests = !RequestTypes[3].IsChecked,
                    HideApprovedRequests = !RequestStatuses[1].IsChecked,
                    HideRejectedRequests = !RequestStatuses[2].IsChecked,
                    HidePendingRequests = !RequestStatuses[0].IsChecked,
                    HideCanceledRequests = !RequestStatuses[3].IsChecked,
                    SelectedEmployeeId = selectedCoWorkerId
                }
            };

            NavigationParameters navParams = new NavigationParameters
            {
                {"RequestsRequestModel", model }
            };

            // The model travels under the key "RequestsRequestModel", which the previous page must
            // read to apply the filter.
            await _navigationService.GoBackAsync(navParams);
        }

        /// <summary>
        /// Toggles every item whose request type equals the tapped one, matching by enum value
        /// rather than by reference, so a tapped copy still finds its entry.
        /// </summary>
        private void RequestTypeCheckBoxTapped(RequestTypeData tappedRequestType)
        {
            foreach (RequestTypeData requestType in RequestTypes)
            {
                if (tappedRequestType.ShiftRequestType == requestType.ShiftRequestType)
                {
                    requestType.IsChecked = !requestType.IsChecked;
                }
            }
            // Replacing the collection with a new instance holding the same items makes
            // SetProperty raise a change, so the view rebinds and shows the new IsChecked values.
            RequestTypes = new ObservableCollection<RequestTypeData>(RequestTypes);
        }

        /// <summary>
        /// Same toggle-then-replace steps as for request types, keyed on RequestStatus.
        /// </summary>
        private void RequestStatusCheckBoxTapped(RequestStatusData tappedRequestStatus)
        {
            foreach (RequestStatusData requestStatus in RequestStatuses)
            {
                if (tappedRequestStatus.RequestStatus == requestStatus.RequestStatus)
                {
                    requestStatus.IsChecked = !requestStatus.IsChecked;
                }
            }
            RequestStatuses = new ObservableCollection<RequestStatusData>(RequestStatuses);
        }

        /// <summary>
        /// Restores the constructor defaults: the range from 14 days back to one month ahead, all
        /// eight checkboxes checked and no co-worker name picked. The same item objects are reused;
        /// only the collections are replaced so bindings refresh.
        /// </summary>
        private void Reset()
        {
            FromDate = DateTimeHelper.Get_enUS_DateString(Convert.ToDateTime(DateTime.Today.AddDays(-14)));
            ToDate = DateTimeHelper.Get_enUS_DateString(Convert.ToDateTime(DateTime.Today.AddMonths(1)));
            SelectedCoWorkerOption = null;
            foreach(RequestTypeData requestType in RequestTypes)
            {
                requestType.IsChecked = true;
            }
            foreach (RequestStatusData requestStatus in RequestStatuses)
            {
                requestStatus.IsChecked = true;
            }

            RequestTypes = new ObservableCollection<RequestTypeData>(RequestTypes);
            RequestStatuses = new ObservableCollection<RequestStatusData>(RequestStatuses);
        }

        /// <summary>
        /// Loads the co-worker list and preselects the name for SelectedCoWorkerId. The activity
        /// indicator is hidden on success, on a non-success status and on an exception; a
        /// non-success response changes nothing, and an exception is only reported through the
        /// logger.
        /// </summary>
        private async Task SetCoWorkerPickerOptions()
        {
            try
            {
                _activityIndicator?.ShowActivityIndicator();

                var response = await _scheduleApi.GetEmployeesForRequestsFilter();

                if (response.IsSuccessStatusCode)
                {
                    CoWorkers =
                        await ServiceHelper<ObservableCollection<EmployeeEmploymentModel>>.ReadResponse(response);
                    // Picker entries are names only, in the order the service returned them.
                    CoWorkersOptions = CoWorkers.Select(e => e.EmployeeName).ToList();
                    if (SelectedCoWorkerId.HasValue)
                    {
                        // Maps the incoming id back to its name so the picker shows the filter
                        // that was applied.
                        SelectedCoWorkerOption = CoWorkers.FirstOrDefault(emp => emp.EmployeeId == SelectedCoWorkerId).EmployeeName;
                    }
                    _activityIndicator?.HideActivityIndicator();
                    return;
                }

                _activityIndicator?.HideActivityIndicator();
            }
            catch (Exception exception)
            {
                _activityIndicator?.HideActivityIndicator();
                _logger.ReportError(exception.ToString());
            }
        }

        /// <summary>
        /// Clears the picker only for the option key "coWorker"; any other key does nothing.
        /// </summary>
        private void ClearOption(string optionType)
        {
            if(optionType == "coWorker")
            {
                SelectedCoWorkerOption = null;
            }
        }
    }
}
