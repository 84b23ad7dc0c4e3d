/*
 * Shows one shift-trade request and lets the user cancel it. OnNavigatedTo accepts either a
 * ShiftReplaceRequest or a ShiftRequestModel from a list, and converts the list model into a
 * ShiftReplaceRequest that also carries the trading position note. From that request it derives
 * the bound day, date, duration, color, cancel-button visibility and candidate photo address.
 * CancelRequest passes that request's Id to the schedule service's CancelShiftRequest, so it needs
 * OnNavigatedTo to have run first. A successful cancel goes back with a flag for the previous
 * page, and a failed response has each reported error logged and shown as a toast.
 */
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Resources;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using System;
using System.Windows.Input;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class TradeRequestDetailsViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IToast _toastHelper;
        /// <summary>
        /// Used only for its base address when the candidate's photo address is built.
        /// </summary>
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;


        private string _shiftDuration;
        private string _shiftDayName;
        private string _shiftDate;
        private string _shiftColor;
        private ShiftReplaceRequest _requestDetails;
        /// <summary>
        /// Set only when the page comes from a list; OnNavigatedTo turns it into _requestDetails,
        /// which is what the page binds to.
        /// </summary>
        private ShiftRequestModel _shiftRequestDetails;
        public RefreshObject _refreshObj;
        private bool _isLoading;
        private bool _isButtonVisible;
        private string _profilePictureUrl;

        public DelegateCommand GoBackCommand { get; }
        public ICommand CancelRequestCommand { get; }

        public string ShiftDuration
        {
            get => _shiftDuration;
            set => SetProperty(ref _shiftDuration, value);
        }

        public string ShiftDayName
        {
            get => _shiftDayName;
            set => SetProperty(ref _shiftDayName, value);
        }

        public string ShiftDate
        {
            get => _shiftDate;
            set => SetProperty(ref _shiftDate, value);
        }

        public string ShiftColor
        {
            get => _shiftColor;
            set => SetProperty(ref _shiftColor, value);
        }

        public ShiftReplaceRequest RequestDetails
        {
            get => _requestDetails;
            set => SetProperty(ref _requestDetails, value);
        }
        public ShiftRequestModel ShiftRequestDetails
        {
            get => _shiftRequestDetails;
            set => SetProperty(ref _shiftRequestDetails, value);
        }

        public RefreshObject RefreshObj
        {
            get => _refreshObj;
            set => SetProperty(ref _refreshObj, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool IsButtonVisible
        {
            get => _isButtonVisible;
            set => SetProperty(ref _isButtonVisible, value);
        }

        public string ProfilePictureUrl
        {
            get => _profilePictureUrl;
            set => SetProperty(ref _profilePictureUrl, value);
        }

        /// <summary>
        /// Read from the app's authorization data on every get; when it is false, ProfilePictureUrl
        /// stays empty.
        /// </summary>
        public bool HasEmployeeProfilePictureView => _appUtil.AuthorizedAccess.HasEmployeeProfilePictureView;

        /// <summary>
        /// Built in the constructor from the authenticated client; CancelRequest is its only caller
        /// in this class.
        /// </summary>
        private readonly IScheduleService _ximbleApi;

        public TradeRequestDetailsViewModel(INavigationService navigationService
            , IAppUtil appUtil, IAuthenticatedApimClient apimClient
            , ILogger logger
            , IActivityIndicator activityIndicator
            , IToast toastHelper
            , IMobileAuthHcmClient mobileAuthHcmClient) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _ximbleApi = _apimClient.CreateService<IScheduleService>();

            // Logged once per instance when it is built, not on each navigation.
            _logger.TrackEvent("Trade request details screen loaded");
            GoBackCommand = new DelegateCommand(GoBack);
            CancelRequestCommand = new DelegateCommand(CancelRequest);
            // Starts with no refresh running and the no-records text visible; nothing in this
            // class changes it afterwards.
            RefreshObj = new RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true,
            };
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // The list model, when present, replaces whatever came in under tradeRequestDetails.
            RequestDetails = parameters.GetValue<ShiftReplaceRequest>("tradeRequestDetails");
            ShiftRequestDetails = parameters.GetValue<ShiftRequestModel>("tradeShiftRequestDetails");

            if (ShiftRequestDetails != null)
            {
                // This maps the list model onto the bound type, keeping the trading position note.
                // A request with no candidate yet maps to an empty CandidatePerformEmployeeId.
                RequestDetails = new ShiftReplaceRequest
                {
                    Id = (int)ShiftRequestDetails.Id,
                    ShiftStartAt = ShiftRequestDetails.StartAt,
                    ShiftEndAt = ShiftRequestDetails.EndAt,
                    ShiftColor = ShiftRequestDetails.ShiftColor,
                    Status = ShiftRequestDetails.Status,
                    LocationName = ShiftRequestDetails.LocationName,
                    PositionName = ShiftRequestDetails.PositionName,
                    DepartmentName = ShiftRequestDetails.DepartmentName,
                    TimeStamp = ShiftRequestDetails.RequestedAt,
                    SubmitNote = ShiftRequestDetails.Reason,
                    CandidateFullName = ShiftRequestDetails.CandidateName,
                    CandidatePerformEmployeeId = ShiftRequestDetails.CandidatePerformEmployeeId.GetValueOrDefault(),
                    TradingPositionNote = ShiftRequestDetails.TradingPositionNote,
                    LaborCodes = ShiftRequestDetails.LaborCodes,
                    ActivityTypeName = ShiftRequestDetails.ActivityTypeName,
                    ActivityTypeColor = ShiftRequestDetails.ActivityTypeColor ?? ""
                };
            }
            

            // With neither parameter the method returns before setting any bound value, and the
            // page stays open.
            if (RequestDetails == null)
            {
                return;
            }   

            // On both parameter paths the duration uses the shift's own start and end.
            ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(_requestDetails.ShiftStartAt, _requestDetails.ShiftEndAt);
            // The ddd format gives the culture's abbreviated day, so a Friday under an English
            // culture shows FRI; ShiftDate is the unpadded day of month, for example 3.
            ShiftDayName = _requestDetails.ShiftStartAt.ToString("ddd").ToUpper();
            ShiftDate = _requestDetails.ShiftStartAt.Day.ToString();
            ShiftColor = $"#{_requestDetails.ShiftColor}";

            // The cancel button needs both a request awaiting the user's approval and user
            // settings that allow trading shifts.
            IsButtonVisible = _requestDetails.Status == RequestStatus.WaitingForYouApproval && _appUtil.UserSettings.EmployeesCanTradeShifts;

            var hcmClientUri = _mobileAuthHcmClient.GetClientInstance().BaseAddress;
            var uriString = hcmClientUri.ToString();
            // With the permission, the address is the HCM base address followed by the employee
            // photo path for the candidate's id, so a request mapped without a candidate puts the
            // default id into it.
            ProfilePictureUrl = HasEmployeeProfilePictureView
                ? $"{uriString}/mobilehrservice/api/v1/employees/{RequestDetails.CandidatePerformEmployeeId}/photo" : string.Empty;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        private async void CancelRequest()
        {
            // An invalid session opens the login page and returns before the indicator is shown or
            // the service is called.
            if (!_appUtil.HasValidSession().Result)
            {
                await _appUtil.ShowLoginPage();
                return;
            }
            _activityIndicator?.ShowActivityIndicator();
            // The whole exchange sits inside the try, including reading the error body and
            // navigating back, so an exception from any of those steps is logged by its message
            // and no toast is shown.
            try
            {
            var response = await _ximbleApi.CancelShiftRequest(_requestDetails.Id);

            if (response.IsSuccessStatusCode)
            {
                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyCanceledRequest"), true, false, false);
                // The previous page receives IsRequestSentSuccessfully as true, and the event is
                // tracked just before leaving.
                var parameters = new NavigationParameters
                {
                    {"IsRequestSentSuccessfully", true },
                };
                _logger.TrackEvent("Trade request canceled");
                await _navigationService.GoBackAsync(parameters);
            }
            else
            {
                _activityIndicator?.HideActivityIndicator();
                var errorResponse = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);

                // Every entry in ErrorsOrWarnings is logged and shown as its own toast, so two
                // errors give two toasts.
                foreach (string error in errorResponse.Result.ErrorsOrWarnings)
                {
                    _logger.ReportError(error);
                    _toastHelper.ShowToast(error, false, false, false);
                }
            }
            }
            catch (Exception ex)
            {
                // Hides the indicator when the exception is thrown before either branch has hidden
                // it, such as from the service call itself.
                _activityIndicator?.HideActivityIndicator();
                _logger.ReportError(ex.Message);
            }
        }
    }
}
