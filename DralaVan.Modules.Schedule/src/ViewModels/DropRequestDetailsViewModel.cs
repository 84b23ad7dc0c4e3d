/*
 * Shows one shift drop request and lets the user cancel it. On navigation it takes either a
 * ShiftDropRequest or a ShiftRequestModel from the parameters, converts the latter into a
 * ShiftDropRequest, and derives display strings for duration, weekday, day number and colour from
 * it. Cancelling checks the session, then sends the request's Id to the schedule service. On
 * success it shows a toast and navigates back with a flag. On failure it logs each returned error
 * and shows it as a toast.
 */
using Prism.Commands;
using Prism.Navigation;
using System.Windows.Input;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Enums;
using System;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Helpers;
using System.Net.Http;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class DropRequestDetailsViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IScheduleService _talvivanApi;
        private readonly IToast _toastHelper;
        public DelegateCommand GoBackCommand { get; }
        public ICommand CancelRequestCommand { get; }


        private string _shiftDuration;
        public string ShiftDuration
        {
            get => _shiftDuration;
            set => SetProperty(ref _shiftDuration, value);
        }

        private string _shiftDayName;
        public string ShiftDayName
        {
            get => _shiftDayName;
            set => SetProperty(ref _shiftDayName, value);
        }

        private string _shiftDate;
        public string ShiftDate
        {
            get => _shiftDate;
            set => SetProperty(ref _shiftDate, value);
        }

        private string _shiftColor;
        public string ShiftColor
        {
            get => _shiftColor;
            set => SetProperty(ref _shiftColor, value);
        }

        private ShiftDropRequest _requestDetails;
        public ShiftDropRequest RequestDetails
        {
            get => _requestDetails;
            set => SetProperty(ref _requestDetails, value);
        }

        private ShiftRequestModel _shiftRequestDetails;
        public ShiftRequestModel ShiftRequestDetails
        {
            get => _shiftRequestDetails;
            set => SetProperty(ref _shiftRequestDetails, value);
        }

        public RefreshObject _refreshObj;
        public RefreshObject RefreshObj
        {
            get => _refreshObj;
            set => SetProperty(ref _refreshObj, value);
        }

        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }
        private bool _isButtonVisible;
        public bool IsButtonVisible
        {
            get => _isButtonVisible;
            set => SetProperty(ref _isButtonVisible, value);
        }

        public DropRequestDetailsViewModel(INavigationService navigationService, IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
            : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;

            // The schedule service is created once, from the authenticated client, and reused for
            // every cancel call from this instance.
            _talvivanApi = _apimClient.CreateService<IScheduleService>();

            _logger.TrackEvent("Drop request details screen loaded");

            GoBackCommand = new DelegateCommand(GoBack);
            CancelRequestCommand = new DelegateCommand(CancelRequest);

            // Starts with no data refresh pending and the no-records text visible; nothing else in
            // this class changes RefreshObj.
            RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Both keys are read on every navigation; when a ShiftRequestModel is also supplied,
            // it overwrites this value in the block below.
            RequestDetails = parameters.GetValue<ShiftDropRequest>("dropRequestDetails");
            ShiftRequestDetails = parameters.GetValue<ShiftRequestModel>("dropShiftRequestDetails");

            if (ShiftRequestDetails != null)
            {
                // Maps the shift-request fields onto the drop-request shape. ActivityTypeColor
                // gets its '#' prefix here, while ShiftColor is copied bare and prefixed later, so
                // a stored "FF8800" becomes "#FF8800" in both places.
                RequestDetails = new ShiftDropRequest
                {
                    Id = ShiftRequestDetails.Id,
                    ShiftStartAt = ShiftRequestDetails.StartAt,
                    ShiftEndAt = ShiftRequestDetails.EndAt,
                    ShiftColor = ShiftRequestDetails.ShiftColor,
                    Status = ShiftRequestDetails.Status,
                    LocationName = ShiftRequestDetails.LocationName,
                    PositionName = ShiftRequestDetails.PositionName,
                    DepartmentName = ShiftRequestDetails.DepartmentName,
                    TimeStamp = ShiftRequestDetails.RequestedAt,
                    SubmitNote = ShiftRequestDetails.Reason,
                    SupervisorNote = ShiftRequestDetails.SupervisorNote,
                    LaborCodes = ShiftRequestDetails.LaborCodes,
                    ActivityTypeName = ShiftRequestDetails.ActivityTypeName,
                    ActivityTypeColor = "#" + ShiftRequestDetails.ActivityTypeColor,
                };
            }

            // With neither parameter supplied there is nothing to display, and the derived
            // properties keep whatever values they already had.
            if (RequestDetails == null) return;

            ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(_requestDetails.ShiftStartAt, _requestDetails.ShiftEndAt);
            // "ddd" gives the abbreviated weekday for the current culture, upper-cased, so a
            // Monday start shows "MON"; the day number has no leading zero, so the 7th shows "7".
            ShiftDayName = _requestDetails.ShiftStartAt.ToString("ddd").ToUpper();
            ShiftDate = _requestDetails.ShiftStartAt.Day.ToString();
            ShiftColor = $"#{_requestDetails.ShiftColor}";
            // The cancel button appears only when the request is still pending and the user's
            // settings allow dropping shifts.
            IsButtonVisible = _requestDetails.Status == RequestStatus.Pending && _appUtil.UserSettings.EmployeeCanDropShifts;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        /// <summary>
        /// Navigates back without parameters, unlike the successful cancel path, which passes a
        /// flag.
        /// </summary>
        private async void GoBack() => await _navigationService.GoBackAsync();

        private async void CancelRequest()
        {
            // Without a valid session the login page is shown and no cancel call is made, so the
            // activity indicator is never shown.
            if (! _appUtil.HasValidSession().Result)
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            // The indicator is hidden again on each of the three exit paths below: exception,
            // success and error response.
            _activityIndicator?.ShowActivityIndicator();

            HttpResponseMessage response;
            try
            {
                response = await _talvivanApi.CancelDropRequest(_requestDetails.Id);
            }
            catch (Exception ex)
            {
                // A thrown exception is logged by its message only; the user sees no toast and
                // stays on this page.
                _activityIndicator?.HideActivityIndicator();
                _logger.ReportError(ex.Message);
                return;
            }
            if (response.IsSuccessStatusCode)
            {
                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyCanceledRequest"), true, false, false);
                // Passes IsRequestSentSuccessfully = true back to the previous page through
                // navigation parameters.
                var navigationParams = new NavigationParameters();
                navigationParams.Add("IsRequestSentSuccessfully", true);
                _logger.TrackEvent("Drop request canceled");
                await _navigationService.GoBackAsync(navigationParams);
            }
            else
            {
                _activityIndicator?.HideActivityIndicator();
                // The error body is read as a ShiftRequestsResponseModel. Each entry in
                // ErrorsOrWarnings is logged and also shown as its own toast, so three errors
                // produce three toasts.
                var errorResponse = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                foreach (string errorMessage in errorResponse.Result.ErrorsOrWarnings)
                {
                    _logger.ReportError(errorMessage);
                    _toastHelper.ShowToast(errorMessage, false, false, false);
                }
            }
        }
    }
}
