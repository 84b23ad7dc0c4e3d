/*
 * Shows a shift-trade request that pairs the current employee's shift with another employee's, and
 * lets the employee pick the trade up. OnNavigatedTo reads a ShiftTradePickupModel from the
 * "pickUpTradeRequestDetails" parameter and formats the duration, day name, day of month and color
 * for both shifts. It then works out from the request's statuses and the user's trade setting
 * whether to show the pickup button. PickupRequestCommand checks the session and calls
 * PickUpTradeRequest with the current shift's option id. On success it navigates to "Schedule";
 * otherwise it logs and toasts each returned error.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class PickUpTradeRequestDetailsViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IScheduleService _talvivanApi;
        private readonly IToast _toastHelper;

        public DelegateCommand GoBackCommand { get; }
        public ICommand PickupRequestCommand { get; }

        private string _myShiftDuration;
        private string _anotherEmployeeShiftDuration;
        private string _myShiftDayName;
        private string _anotherEmployeeShiftDayName;
        private string _myShiftDate;
        private string _anotherEmployeeShiftDate;
        private string _myShiftColor;
        private string _anotherEmployeeShiftColor;
        private ShiftTradePickupModel _requestDetails;
        /// <summary>
        /// Public field that is also exposed through RefreshObj. This class sets it only in the
        /// constructor.
        /// </summary>
        public RefreshObject _refreshObj;
        private bool _isLoading;
        private bool _isButtonVisible;

        public string MyShiftDuration { get => _myShiftDuration; set => SetProperty(ref _myShiftDuration, value); }
        public string AnotherEmployeeShiftDuration { get => _anotherEmployeeShiftDuration; set => SetProperty(ref _anotherEmployeeShiftDuration, value); }
        public string MyShiftDayName { get => _myShiftDayName; set => SetProperty(ref _myShiftDayName, value); }
        public string AnotherEmployeeShiftDayName { get => _anotherEmployeeShiftDayName; set => SetProperty(ref _anotherEmployeeShiftDayName, value); }
        public string MyShiftDate { get => _myShiftDate; set => SetProperty(ref _myShiftDate, value); }
        public string AnotherEmployeeShiftDate { get => _anotherEmployeeShiftDate; set => SetProperty(ref _anotherEmployeeShiftDate, value); }
        public string MyShiftColor { get => _myShiftColor; set => SetProperty(ref _myShiftColor, value); }
        public string AnotherEmployeeShiftColor { get => _anotherEmployeeShiftColor; set => SetProperty(ref _anotherEmployeeShiftColor, value); }
        public ShiftTradePickupModel RequestDetails { get => _requestDetails; set => SetProperty(ref _requestDetails, value); }
        public RefreshObject RefreshObj { get => _refreshObj; set => SetProperty(ref _refreshObj, value); }
        public bool IsLoading { get => _isLoading; set => SetProperty(ref _isLoading, value); }
        public bool IsButtonVisible { get => _isButtonVisible; set => SetProperty(ref _isButtonVisible, value); }

        public PickUpTradeRequestDetailsViewModel(INavigationService navigationService,
            IAppUtil appUtil,
            IAuthenticatedApimClient apimClient,
            ILogger logger,
            IActivityIndicator activityIndicator,
            IToast toastHelper) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;
            _talvivanApi = _apimClient.CreateService<IScheduleService>();

            GoBackCommand = new DelegateCommand(GoBack);
            PickupRequestCommand = new DelegateCommand(PickUpRequest);

            _logger.TrackEvent("Pick Up Trade request details screen loaded");

            // Starts with no refresh in progress and with the no-records text visible.
            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // RequestDetails is overwritten on every navigation, even with null. A null value
            // returns before the display strings are touched, so strings from an earlier request
            // remain.
            RequestDetails = parameters.GetValue<ShiftTradePickupModel>("pickUpTradeRequestDetails");

            if (RequestDetails == null)
            {
                return;
            }

            // Both CurrentEmployeeShift and AnotherEmployeeShift are dereferenced without checks
            // and must be present.
            var myShift = _requestDetails.CurrentEmployeeShift;
            MyShiftDuration = ScheduleHelper.GetShiftDurationFormatted(myShift.StartAt, myShift.EndAt);
            // "ddd" gives the culture's abbreviated day name, which is upper-cased; for example, a
            // Monday becomes "MON". The date is just the day of the month, such as "7".
            MyShiftDayName = myShift.StartAt.ToString("ddd").ToUpper();
            MyShiftDate = myShift.StartAt.Day.ToString();
            // The stored color has '#' prepended, so "FF8800" becomes "#FF8800" for binding.
            MyShiftColor = $"#{myShift.ShiftColor}";

            var anotherEmpShift = _requestDetails.AnotherEmployeeShift;
            AnotherEmployeeShiftDuration = ScheduleHelper.GetShiftDurationFormatted(anotherEmpShift.StartAt, anotherEmpShift.EndAt);
            AnotherEmployeeShiftDayName = anotherEmpShift.StartAt.ToString("ddd").ToUpper();
            AnotherEmployeeShiftDate = anotherEmpShift.StartAt.Day.ToString();
            AnotherEmployeeShiftColor = $"#{anotherEmpShift.ShiftColor}";

            IsButtonVisible = IsPickUpButtonVisible();
        }

        /// <summary>
        /// Visible only when every condition holds: the current shift's PickUpStatus is NotSet, the
        /// request is neither Approved nor Accepted, the current shift is not Approved, it is not
        /// the case that both are Pending, and trades are allowed. For example, Status Pending with
        /// ApproveStatus NotSet and trades enabled shows the button, while Pending with Pending
        /// hides it.
        /// </summary>
        private bool IsPickUpButtonVisible() // Talvivan does not provide a flag that indicates when the loggedIn employee can pick up a trade request or an open request
        {
            var isApprovedToPickUpAnotherShift = false;
            var isApprovedToPickUpTradeRequest = false;
            var isUserAndAnotherEmpApprovedByManager = false;

            // Since the return also requires PickUpStatus to be NotSet, only the request's own
            // Accepted status can actually hide the button through this flag.
            isUserAndAnotherEmpApprovedByManager = _requestDetails.Status == RequestStatus.Accepted || _requestDetails.CurrentEmployeeShift.PickUpStatus == RequestStatus.Accepted;

            // for a trade request, both of the employees must have a NotSet status in his status flag
            // for an open request, manager must approve the request (this flag takes that into account);
            isApprovedToPickUpAnotherShift = _requestDetails.Status == RequestStatus.Approved || _requestDetails.CurrentEmployeeShift.ApproveStatus == RequestStatus.Approved;

            // When a manager approves a request, both are statuses are updated as well
            isApprovedToPickUpTradeRequest = _requestDetails.Status == RequestStatus.Pending && _requestDetails.CurrentEmployeeShift.ApproveStatus == RequestStatus.Pending;

            // additional conditions for safety
            return _requestDetails.CurrentEmployeeShift.PickUpStatus == RequestStatus.NotSet && !isApprovedToPickUpAnotherShift && !isApprovedToPickUpTradeRequest && !isUserAndAnotherEmpApprovedByManager && _appUtil.UserSettings.EmployeesCanTradeShifts;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        /// <summary>
        /// Only navigates back; unlike the open-shift view, it does not clear any shared shift
        /// details.
        /// </summary>
        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        private async void PickUpRequest()
        {
            // The session check blocks on Result. An invalid session opens login and sends
            // nothing.
            if (!_appUtil.HasValidSession().Result)
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            // The success, error-response and exception paths each hide this indicator.
            _activityIndicator?.ShowActivityIndicator();

            try
            {
                // A null ShiftRequestOptionId is sent as 0.
                var response = await _talvivanApi.PickUpTradeRequest(_requestDetails.CurrentEmployeeShift.ShiftRequestOptionId.GetValueOrDefault());

                if (response.IsSuccessStatusCode)
                {
                    _activityIndicator?.HideActivityIndicator();
                    _toastHelper.ShowToast(TextHelper.GetText("SuccessfullySentRequest"));
                    _logger.TrackEvent("Trade request picked up");
                    // Success goes to the "Schedule" page rather than back to the previous one.
                    await _navigationService.NavigateAsync("Schedule");
                }
                else
                {
                    _activityIndicator?.HideActivityIndicator();
                    var result = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                    // A missing Result or ErrorsOrWarnings falls back to an empty sequence, so
                    // nothing is toasted in that case.
                    foreach (var error in result.Result?.ErrorsOrWarnings ?? Enumerable.Empty<string>())
                    {
                        _logger.ReportError(error);
                        _toastHelper.ShowToast(error, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; the user sees no message and stays on the page.
                _activityIndicator?.HideActivityIndicator();
                _logger.ReportError(ex.Message);
            }
        }
    }
}
