/*
 * Shows the details of an open-shift pickup request and lets the employee either go on to pick the
 * shift up or cancel the existing request. OnNavigatedTo reads the request from the
 * "pickUpOpenShiftRequest" navigation parameter. It then derives the date, duration, break rows
 * and the status and button flags, and these flags decide what OpenShiftRequestsAction does. That
 * action either forwards the same request to ShiftOpenSendRequestView or runs CancelRequest.
 * CancelRequest checks the session, calls the schedule service's cancel endpoint and, on success,
 * navigates back with "getPickUpRequests" set to true; on failure it logs each reported error and
 * shows it as a toast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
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
    public class PickUpOpenShiftRequestDetailsViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly IAuthenticatedApimClient _apimClient;
        private readonly IScheduleService _talvivanApi;
        private readonly IToast _toastHelper;
        private readonly ILogger _logger;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IActivityIndicator _activityIndicator;

        /// <summary>
        /// Stays null until OnNavigatedTo receives a request. SetShiftActionsBtnProperties,
        /// CancelRequest and GetBreakRulesFormatted all dereference it without checking, so they
        /// depend on that navigation having happened.
        /// </summary>
        private ReceivedRequestData _requestDetails;
        private bool _isStatusVisible;
        private bool _isPickUpButtonEnabled;
        private string _shiftFullDateFormat;
        private string _shiftDuration;
        private List<BreakRuleFormated> _breakRulesFormatted;
        private string _actionButtonText;

        public DelegateCommand GoBackCommand { get; }
        public DelegateCommand OpenShiftRequestsActionsCommand { get; }
        public ReceivedRequestData RequestDetails { get => _requestDetails; set => SetProperty(ref _requestDetails, value); }
        public bool IsStatusVisible { get => _isStatusVisible; set => SetProperty(ref _isStatusVisible, value); }
        public bool IsPickUpButtonEnabled { get => _isPickUpButtonEnabled; set => SetProperty(ref _isPickUpButtonEnabled, value); }
        public string ShiftFullDateFormat { get => _shiftFullDateFormat; set => SetProperty(ref _shiftFullDateFormat, value); }
        public string ShiftDuration { get => _shiftDuration; set => SetProperty(ref _shiftDuration, value); }
        public List<BreakRuleFormated> BreakRulesFormatted { get => _breakRulesFormatted; set => SetProperty(ref _breakRulesFormatted, value); }
        public string ActionButtonText { get => _actionButtonText; set => SetProperty(ref _actionButtonText, value); }

        public PickUpOpenShiftRequestDetailsViewModel(INavigationService navigationService, 
            IAppUtil appUtil, 
            IAuthenticatedApimClient apimClient, 
            IAlertsHelper alertsHelper, 
            IToast toastHelper, 
            ILogger logger, 
            IActivityIndicator activityIndicator) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _apimClient = apimClient;
            _logger = logger;
            _alertsHelper = alertsHelper;
            _activityIndicator = activityIndicator;
            _toastHelper = toastHelper;
            // The schedule service is built from the authenticated client rather than injected, so
            // its calls go through that client.
            _talvivanApi = _apimClient.CreateService<IScheduleService>();

            _logger.TrackEvent("Pick Up Open Shift request details screen loaded");

            GoBackCommand = new DelegateCommand(GoBack);
            OpenShiftRequestsActionsCommand = new DelegateCommand(OpenShiftRequestsAction);
        }

        /// <summary>
        /// A NotSet status selects the "CancelRequest" text and any other status selects
        /// "PickUpShift". This matches IsPickUpButtonEnabled being false only for NotSet, so the
        /// label and the action OpenShiftRequestsAction takes stay in step.
        /// </summary>
        private void SetShiftActionsBtnProperties()
        {
            if (RequestDetails.OpenShiftPickupModel.Status == RequestStatus.NotSet)
            {
                ActionButtonText = TextHelper.GetText("CancelRequest");
            }
            else
            {
                ActionButtonText = TextHelper.GetText("PickUpShift");
            }
        }

        /// <summary>
        /// One command serves both buttons. IsPickUpButtonEnabled, set in OnNavigatedTo as the
        /// inverse of IsStatusVisible, chooses between navigating onward with the request and
        /// cancelling it.
        /// </summary>
        private async void OpenShiftRequestsAction()
        {
            if (IsPickUpButtonEnabled)
            {
                // Uses the same key that OnNavigatedTo reads, so the next view receives the same
                // ReceivedRequestData instance under that key.
                NavigationParameters param = new NavigationParameters
                {
                    { "pickUpOpenShiftRequest", RequestDetails }
                };

                _logger.TrackEvent("Pick up open shift request created");

                await _navigationService.NavigateAsync("ShiftOpenSendRequestView", param);
            }
            else
            {
                CancelRequest();
            }
        }

        private async void CancelRequest()
        {
            // Check for valid token and refresh if necessary
            if (!_appUtil.HasValidSession().Result)
            {
                // HasValidSession is waited on synchronously through Result. An invalid session
                // opens the login page and abandons the cancel before any indicator is shown.
                await _appUtil.ShowLoginPage();
                return;
            }

            // Every exit path below (exception, success, error response) hides the indicator again
            // before returning.
            _activityIndicator?.ShowActivityIndicator();
            
            HttpResponseMessage responseMessage;
            try
            {
                // A null ShiftRequestId is sent as 0 by GetValueOrDefault.
                responseMessage = await _talvivanApi.CancelOpenShiftRequest(_requestDetails.OpenShiftPickupModel.ShiftRequestId.GetValueOrDefault());
            }
            catch (Exception ex)
            {
                // A thrown exception only logs its message and returns; the user gets no toast and
                // stays on this page.
                _activityIndicator?.HideActivityIndicator();
                _logger.ReportError(ex.Message);
                return;
            }

            if (responseMessage.IsSuccessStatusCode)
            {
                // The back navigation carries "getPickUpRequests" = true, so the previous page
                // receives this flag along with the return.
                NavigationParameters param = new NavigationParameters { { "getPickUpRequests", true } };
                _activityIndicator?.HideActivityIndicator();
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyCanceledRequest"));

                _logger.TrackEvent("Pick up open shift request canceled");

                await _navigationService.GoBackAsync(param);
            }
            else
            {
                _activityIndicator?.HideActivityIndicator();
                // The error body is parsed as ShiftRequestsResponseModel. Each entry in
                // ErrorsOrWarnings is both logged and shown as its own toast, and the user stays
                // on this page.
                var result = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(responseMessage);
                foreach (var error in result.Result.ErrorsOrWarnings)
                {
                    _logger.ReportError(error);
                    _toastHelper.ShowToast(error, false);
                }
            }
        }

        /// <summary>
        /// The shared ShiftDetails on IAppUtil is cleared only after the back navigation has been
        /// awaited.
        /// </summary>
        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
            _appUtil.ShiftDetails = null;
        }

        /// <summary>
        /// All derived values are set only when the parameter is present; otherwise the previous
        /// state is kept. RequestDetails is assigned first because every later step reads it, and
        /// SetShiftActionsBtnProperties runs last.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // if page is called from a push notification, request details will be passed from navigation params
            if (parameters.GetValue<ReceivedRequestData>("pickUpOpenShiftRequest") != null)
            {
                RequestDetails = parameters.GetValue<ReceivedRequestData>("pickUpOpenShiftRequest");
                ShiftFullDateFormat = DateTimeHelper.GetFullDateFormat(RequestDetails.OpenShiftPickupModel.StartAt);
                BreakRulesFormatted = GetBreakRulesFormatted();
                ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(RequestDetails.OpenShiftPickupModel.StartAt, RequestDetails.OpenShiftPickupModel.EndAt);
                // NotSet shows the status and disables pickup, so the action button cancels. Any
                // other status hides the status and enables pickup.
                IsStatusVisible = RequestDetails.OpenShiftPickupModel.Status == RequestStatus.NotSet;
                IsPickUpButtonEnabled = !IsStatusVisible;
                SetShiftActionsBtnProperties();
            }
            base.OnNavigatedTo(parameters);
        }

        /// <summary>
        /// Builds break rows from three sources in turn: BreakRules, then Breaks, then Break1 and
        /// Break2. Breaks rows are always added when present. Break1 and Break2 are used only when
        /// BreakRules is null or empty, so all three sources can't all contribute at once.
        /// </summary>
        private List<BreakRuleFormated> GetBreakRulesFormatted()
        {
            var model = RequestDetails.OpenShiftPickupModel;
            var formattedRules = new List<BreakRuleFormated>();

            if (model.BreakRules != null && model.BreakRules.Length > 0)
            {
                // The start is StartAt plus MinimumHours and the end adds BreakInMinutes. For
                // example, StartAt 08:00 with MinimumHours 4 and BreakInMinutes 30 gives "12:00
                // PM" to "12:30 PM". The Paid flag chooses the label.
                foreach (var item in model.BreakRules)
                {
                    // Addition breaks are configured differently in Zallaria (no specified break start/end)
                    formattedRules.Add(new BreakRuleFormated
                    {
                        BreakStartAt = model.StartAt.AddHours(item.MinimumHours).ToString("hh:mm tt"),
                        BreakEndAt = model.StartAt.AddHours(item.MinimumHours).AddMinutes(item.BreakInMinutes).ToString("hh:mm tt"),
                        BreakType = item.Paid ? TextHelper.GetText("Paid") : TextHelper.GetText("Unpaid")
                    });
                }
            }
            // For general break types (specified break start/end)
            if (model.Breaks != null && model.Breaks.Count() > 0)
            {
                // These rows use the hh\:mm format without an AM/PM designator and are always
                // labelled Unpaid.
                foreach (var item in model.Breaks)
                {
                    formattedRules.Add(new BreakRuleFormated
                    {
                        BreakStartAt = item.StartTime.ToString(@"hh\:mm"),
                        BreakEndAt = item.EndTime.ToString(@"hh\:mm"),
                        BreakType = TextHelper.GetText("Unpaid")
                    });
                }
            }
            // For opens where break rules are not configured
            if (model.Break1Start.HasValue)
            {
                // Break1End must also have a value here, since .Value is read unconditionally. The
                // time of day is added to DateTime.Today only to format it; for example, 10:15
                // becomes "10:15 AM".
                if ((model.BreakRules == null || model.BreakRules.Length == 0))
                {
                    formattedRules.Add(new BreakRuleFormated
                    {
                        BreakStartAt = DateTime.Today.Add(model.Break1Start.Value).ToString("hh:mm tt"),
                        BreakEndAt = DateTime.Today.Add(model.Break1End.Value).ToString("hh:mm tt"),
                        BreakType = TextHelper.GetText("Unpaid")
                    });
                }

            }
            // Follows the same rule as Break1: it is added only without BreakRules and needs
            // Break2End set.
            if(model.Break2Start.HasValue)
            {
                if ((model.BreakRules == null || model.BreakRules.Length == 0))
                {
                    formattedRules.Add(new BreakRuleFormated
                    {
                        BreakStartAt = DateTime.Today.Add(model.Break2Start.Value).ToString("hh:mm tt"),
                        BreakEndAt = DateTime.Today.Add(model.Break2End.Value).ToString("hh:mm tt"),
                        BreakType = TextHelper.GetText("Unpaid")
                    });
                }
            }

            return formattedRules;
        }

        /// <summary>
        /// Only defers to the base class; all setup happens in OnNavigatedTo.
        /// </summary>
        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
        }
    }
}
