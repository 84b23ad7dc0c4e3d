/*
 * Shows one shift trade request: the current employee's shift beside another employee's shift. It
 * also offers cancellation while the request is pending. OnNavigatedTo accepts a
 * ShiftTradeRequest, a ShiftRequestModel, or both. A ShiftRequestModel is rebuilt into the
 * ShiftTradeRequest shape, and the display strings for both shifts are then derived from that one
 * object. CancelRequest checks the session and calls the schedule service. On success it shows a
 * toast and returns to the previous page with a flag; otherwise it logs and toasts each error from
 * the response body.
 */
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Net.Http;
using System.Windows.Input;
using DralaVan.Modules.Schedule.Helpers;

namespace DralaVan.Modules.Schedule.ViewModels
{
    public class TradeRequestDetailsViewModel : ViewModelBase
    {
        #region Fields

        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IActivityIndicator _activityIndicator;
        private readonly IAuthenticatedApimClient _apimClient;
        /// <summary>
        /// Proxy built once in the constructor from the authenticated APIM client. Only
        /// CancelRequest uses it.
        /// </summary>
        private readonly IScheduleService _talvivanApi;
        private readonly IToast _toastHelper;

        private string _myShiftDuration;
        private string _anotherEmployeeShiftDuration;
        private string _myShiftDayName;
        private string _anotherEmployeeShiftDayName;
        private string _myShiftDate;
        private string _anotherEmployeeShiftDate;
        private string _myShiftColor;
        private string _anotherEmployeeShiftColor;
        /// <summary>
        /// Backs RequestDetails, the single source for every derived display field below.
        /// </summary>
        private ShiftTradeRequest _requestDetails;
        private ShiftRequestModel _shiftRequestDetails;

        private bool _isLoading;
        /// <summary>
        /// True only for pending requests when trading is enabled in the user settings.
        /// </summary>
        private bool _isButtonVisible;
        private string _activityTypeColor;
        private string _anotherShiftActivityTypeColor;

        #endregion

        #region Properties

        #region Commands
        public DelegateCommand GoBackCommand { get; }
        public ICommand CancelRequestCommand { get; }
        #endregion

        public string MyShiftDuration
        {
            get => _myShiftDuration;
            set => SetProperty(ref _myShiftDuration, value);
        }
        public string AnotherEmployeeShiftDuration
        {
            get => _anotherEmployeeShiftDuration;
            set => SetProperty(ref _anotherEmployeeShiftDuration, value);
        }
        public string MyShiftDayName
        {
            get => _myShiftDayName;
            set => SetProperty(ref _myShiftDayName, value);
        }
        public string AnotherEmployeeShiftDayName
        {
            get => _anotherEmployeeShiftDayName;
            set => SetProperty(ref _anotherEmployeeShiftDayName, value);
        }
        public string MyShiftDate
        {
            get => _myShiftDate;
            set => SetProperty(ref _myShiftDate, value);
        }
        public string AnotherEmployeeShiftDate
        {
            get => _anotherEmployeeShiftDate;
            set => SetProperty(ref _anotherEmployeeShiftDate, value);
        }
        public string MyShiftColor
        {
            get => _myShiftColor;
            set => SetProperty(ref _myShiftColor, value);
        }
        public string AnotherEmployeeShiftColor
        {
            get => _anotherEmployeeShiftColor;
            set => SetProperty(ref _anotherEmployeeShiftColor, value);
        }
        public ShiftTradeRequest RequestDetails
        {
            get => _requestDetails;
            set => SetProperty(ref _requestDetails, value);
        }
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
        public string ActivityTypeColor
        {
            get => _activityTypeColor;
            set => SetProperty(ref _activityTypeColor, value);
        }
        public string AnotherShiftActivityTypeColor
        {
            get => _anotherShiftActivityTypeColor;
            set => SetProperty(ref _anotherShiftActivityTypeColor, value);
        }
        #endregion

        #region Constructor

        public TradeRequestDetailsViewModel(INavigationService navigationService,
            IAppUtil appUtil,
            IAuthenticatedApimClient apimClient,
            ILogger logger,
            IActivityIndicator activityIndicator, IToast toastHelper) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            _apimClient = apimClient;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;

            _talvivanApi = _apimClient.CreateService<IScheduleService>();

            GoBackCommand = new DelegateCommand(GoBack);
            CancelRequestCommand = new DelegateCommand(CancelRequest);

            RefreshObj = new RefreshObject()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };

            // The event is logged each time the view model is constructed, before any parameters
            // arrive.
            _logger.TrackEvent("Trade Request details screen loaded");          
        }

        #endregion

        #region Methods
        /// <summary>
        /// "tradeRequestDetails" supplies a ShiftTradeRequest and "tradeShiftRequestDetails"
        /// supplies a ShiftRequestModel. When the second is present, it takes precedence and is
        /// mapped into the first's shape.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            RequestDetails = parameters.GetValue<ShiftTradeRequest>("tradeRequestDetails");
            ShiftRequestDetails = parameters.GetValue<ShiftRequestModel>("tradeShiftRequestDetails");

            // Map to new format
            if (ShiftRequestDetails != null)
            {
                // The right-hand references to RequestDetails still see the value read from
                // parameters, because the property is assigned only after the initializer
                // finishes. Only RejectReason and the activity type name and colour are taken from
                // it, and they become "" when it is absent.
                RequestDetails = new()
                {
                    TimeStamp = ShiftRequestDetails.RequestedAt,
                    Id = ShiftRequestDetails.Id,
                    Status = ShiftRequestDetails.Status,
                    Reason = ShiftRequestDetails.Reason,
                    RejectReason = RequestDetails != null ? RequestDetails.RejectReason : "",

                    // My shift
                    CurrentEmployeeShift = new()
                    {
                        LocationName = ShiftRequestDetails.LocationName,
                        Department = ShiftRequestDetails.DepartmentName,
                        Position = ShiftRequestDetails.PositionName,
                        ShiftColor = ShiftRequestDetails.ShiftColor,
                        StartAt = ShiftRequestDetails.StartAt,
                        EndAt = ShiftRequestDetails.EndAt,
                        LaborCodes = ShiftRequestDetails.LaborCodes,
                        ActivityTypeName = RequestDetails != null ? RequestDetails.CurrentEmployeeShift.ActivityTypeName: "",
                        ActivityTypeColor = RequestDetails != null ? RequestDetails.CurrentEmployeeShift.ActivityTypeColor : ""
                    },

                    // Another shift
                    AnotherEmployeeShift = new()
                    {
                        ShiftColor = ShiftRequestDetails.ShiftRequestOptions[0].ShiftColor,
                        StartAt = ShiftRequestDetails.ShiftRequestOptions[0].ShiftStartAt,
                        EndAt = ShiftRequestDetails.ShiftRequestOptions[0].ShiftEndAt,
                        EmployeeName = ShiftRequestDetails.CandidateName,
                        LocationName = ShiftRequestDetails.AnotherShiftLocationName,
                        Position = ShiftRequestDetails.AnotherShiftPositionName,
                        Department = ShiftRequestDetails.AnotherShiftDepartmentName,
                        ActivityTypeName = RequestDetails != null ? RequestDetails.AnotherEmployeeShift.ActivityTypeName : "",
                        ActivityTypeColor = RequestDetails != null ? RequestDetails.AnotherEmployeeShift.ActivityTypeColor : ""
                    }
                };
            }

            // If neither parameter was supplied, the method stops here and every display property
            // keeps its previous value.
            if (RequestDetails == null)
            {
                return;
            }

            var myShift = _requestDetails.CurrentEmployeeShift;
            // The helper formats the span between StartAt and EndAt.
            MyShiftDuration = ScheduleHelper.GetShiftDurationFormatted(myShift.StartAt, myShift.EndAt);
            // "ddd" gives the abbreviated day name in the current culture, uppercased. For
            // example, a Monday start shows "MON" under an English culture.
            MyShiftDayName = myShift.StartAt.ToString("ddd").ToUpper();
            // Day of month without padding. For example, the 7th shows "7".
            MyShiftDate = myShift.StartAt.Day.ToString();
            // Colours are prefixed with "#", so "FF8800" becomes "#FF8800". An empty colour from
            // the mapping above becomes just "#".
            MyShiftColor = "#" + myShift.ShiftColor;
            ActivityTypeColor = "#" + myShift.ActivityTypeColor;

            var anotherShift = _requestDetails.AnotherEmployeeShift;
            // The other shift uses the same derivations. Its data comes only from the first entry
            // of ShiftRequestOptions when mapped from a ShiftRequestModel.
            AnotherEmployeeShiftDuration = ScheduleHelper.GetShiftDurationFormatted(anotherShift.StartAt, anotherShift.EndAt);
            AnotherEmployeeShiftDayName = anotherShift.StartAt.ToString("ddd").ToUpper();
            AnotherEmployeeShiftDate = anotherShift.StartAt.Day.ToString();
            AnotherEmployeeShiftColor = "#" + anotherShift.ShiftColor;
            AnotherShiftActivityTypeColor = "#" + anotherShift.ActivityTypeColor;

            // Display button only if request status is 'Pending' and EmployeesCanTradeShifts is true
            IsButtonVisible = _requestDetails.Status == RequestStatus.Pending && _appUtil.UserSettings.EmployeesCanTradeShifts;
        }

        /// <summary>
        /// Only defers to the base class; all loading happens in OnNavigatedTo.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {

            base.Initialize(parameters);
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        /// <summary>
        /// If the session is not valid, the login page is shown and no cancel call is made. The
        /// session check is waited on synchronously through Result.
        /// </summary>
        private async void CancelRequest()
        {           
            if (!_appUtil.HasValidSession().Result)
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            // The null-conditional call skips the indicator when none was injected.
            _activityIndicator?.ShowActivityIndicator();

            // The indicator is hidden in both branches below; an exception from this call hides
            // it as well and is logged, and the screen stays open.
            HttpResponseMessage response;
            try
            {
                response = await _talvivanApi.CancelTradeRequest(_requestDetails.Id);
            }
            catch (System.Exception ex)
            {
                _activityIndicator?.HideActivityIndicator();
                _logger.ReportError(ex.Message);
                return;
            }

            if(response.IsSuccessStatusCode)
            {              
                _activityIndicator?.HideActivityIndicator();
                // The true argument is passed only for the success toast; error toasts below omit
                // it.
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyCanceledRequest"), true);

                // The previous page receives "IsRequestSentSuccessfully" set to true after a
                // successful cancel.
                NavigationParameters navParams = new NavigationParameters
                {
                    { "IsRequestSentSuccessfully", true }
                };

                _logger.TrackEvent("Trade request canceled");

                await _navigationService.GoBackAsync(navParams);
            }
            else
            {
                _activityIndicator?.HideActivityIndicator();                
                // On a non-success status, the body is parsed as ShiftRequestsResponseModel. Each
                // ErrorsOrWarnings entry is logged and shown in its own toast, and the screen
                // stays open.
                var apiResponses = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
                var errors = apiResponses.Result.ErrorsOrWarnings;
                foreach (string error in errors)
                {
                    _logger.ReportError(error);
                    _toastHelper.ShowToast(error);
                }                
            }
        }

        #endregion
    }
}
