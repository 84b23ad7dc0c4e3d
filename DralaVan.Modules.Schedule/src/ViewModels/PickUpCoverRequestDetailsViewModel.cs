/*
 * Shows a received cover request that the user can pick up. OnNavigatedTo takes the request from
 * the receivedCoverRequest parameter and fills in the duration, colour, candidate photo URL and
 * button visibility from its ShiftReplacePickupModel. PickUpRequest then sends that model's
 * ShiftRequestId to the schedule service. It either returns to the previous page with
 * IsRequestSentSuccessfully set or shows each returned error as a toast.
 */
using System;
using Prism.Commands;
using Prism.Navigation;
using System.Windows.Input;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Enums;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using System.Net.Http;

namespace DralaVan.Modules.Schedule.ViewModels
{
	public class PickUpCoverRequestDetailsViewModel : ViewModelBase
	{
		private readonly INavigationService _navigationService;
		private readonly IAppUtil _appUtil;
		private readonly ILogger _logger;
		private readonly IActivityIndicator _activityIndicator;
		private readonly IAuthenticatedApimClient _apimClient;
		private readonly IScheduleService _talvivanApi;
		private readonly IToast _toastHelper;
		/// <summary>
		/// Used only to obtain the base address when building the profile picture URL.
		/// </summary>
		private readonly IMobileAuthHcmClient _mobileAuthHcmClient;

		public PickUpCoverRequestDetailsViewModel(INavigationService navigationService, IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper, IMobileAuthHcmClient mobileAuthHcmClient) : base(navigationService)
		{
			_appUtil = appUtil;
			_navigationService = navigationService;
			_logger = logger;
			_apimClient = apimClient;
			_activityIndicator = activityIndicator;
			_toastHelper = toastHelper;
			_mobileAuthHcmClient = mobileAuthHcmClient;

			GoBackCommand = new DelegateCommand(GoBack);
			PickUpRequestCommand = new DelegateCommand(PickUpRequest);
			_talvivanApi = _apimClient.CreateService<IScheduleService>();
			
			_logger.TrackEvent("Pick Up Cover request details screen loaded");

			RefreshObj = new RefreshObject
			{
				DataRefresh = false,
				IsNoRecordsTextVisible = true
			};
		}

		public DelegateCommand GoBackCommand { get; }
		public ICommand PickUpRequestCommand { get; }

		private ReceivedRequestData _requestDetails;
		public ReceivedRequestData RequestDetails
		{
			get => _requestDetails;
			set => SetProperty(ref _requestDetails, value);
		}

		private string _shiftDuration;
		public string ShiftDuration
		{
			get => _shiftDuration;
			set => SetProperty(ref _shiftDuration, value);
		}
		private string _shiftColor;
		public string ShiftColor
		{
			get => _shiftColor;
			set => SetProperty(ref _shiftColor, value);
		}
		private bool _isLoading;
		public bool IsLoading
		{
			get { return _isLoading; }
			set { SetProperty(ref _isLoading, value); }
		}
		private RefreshObject _refreshObj;
		public RefreshObject RefreshObj
		{
			get { return _refreshObj; }
			set { SetProperty(ref _refreshObj, value); }
		}
		private string _profilePicture;
		public string ProfilePicture
		{
			get => _profilePicture;
			set => SetProperty(ref _profilePicture, value);
		}
		private bool _isButtonVisible;
		public bool IsButtonVisible
		{
			get => _isButtonVisible;
			set => SetProperty(ref _isButtonVisible, value);
		}
		/// <summary>
		/// Read from the current access rights on every get rather than cached.
		/// </summary>
		public bool HasEmployeeProfilePictureView
		{
			get => _appUtil.AuthorizedAccess.HasEmployeeProfilePictureView;
		}

		public override void Initialize(INavigationParameters parameters)
		{
			base.Initialize(parameters);
		}

		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			RequestDetails = parameters.GetValue<ReceivedRequestData>("receivedCoverRequest");
			if (RequestDetails == null) return;

			// The duration covers the period being handed over, CoverRequestStartAt to
			// CoverRequestEndAt, not the whole shift.
			ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(_requestDetails.ShiftReplacePickupModel.CoverRequestStartAt, _requestDetails.ShiftReplacePickupModel.CoverRequestEndAt);
			ShiftColor = $"#{_requestDetails.ShiftReplacePickupModel.ShiftColor}";
			// The photo URL is built on this client's base address: for example, employee id 42
			// gives {baseUrl}/mobilehrservice/api/v1/employees/42/photo. Without photo view rights
			// the URL is an empty string.
			var baseUrl = _mobileAuthHcmClient.GetClientInstance().BaseAddress.ToString();
			ProfilePicture = HasEmployeeProfilePictureView ? $"{baseUrl}/mobilehrservice/api/v1/employees/{RequestDetails.ShiftReplacePickupModel.CandidatePerformEmployeeId}/photo" : string.Empty;
			// Pick up is offered only while the candidate status is still pending.
			IsButtonVisible = _requestDetails.ShiftReplacePickupModel.CandidateStatus == RequestStatus.Pending;
		}

		private async void GoBack()
		{
			await _navigationService.GoBackAsync();
		}

		private async void PickUpRequest()
		{
			// An invalid session routes to the login page before the indicator is shown, so it
			// never needs hiding on this path.
			if (!_appUtil.HasValidSession().Result)
			{
				await _appUtil.ShowLoginPage();
				return;
			}

			_activityIndicator?.ShowActivityIndicator();
			// The indicator is hidden on both branches, and also when the call throws.
			try
			{
			// The request is identified by the nested model's ShiftRequestId, which is the id the
			// service call expects.
			var response = await _talvivanApi.PickUpCoverRequest(RequestDetails.ShiftReplacePickupModel.ShiftRequestId);
			if (response.IsSuccessStatusCode)
			{
				_activityIndicator?.HideActivityIndicator();
				_toastHelper.ShowToast(TextHelper.GetText("SuccessfullyPickedUpRequest"), true, false, false);
				var navigationParams = new NavigationParameters
				{
					{"IsRequestSentSuccessfully", true}
				};
				_logger.TrackEvent("Cover request picked up");
				await _navigationService.GoBackAsync(navigationParams);
			}
			else
			{
				_activityIndicator?.HideActivityIndicator();
				// Errors from a failed response are read from ErrorsOrWarnings, and each one is
				// logged and shown in its own toast.
				var pickUpRequest = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
				foreach (var error in pickUpRequest.Result.ErrorsOrWarnings)
				{
					_logger.ReportError(error);
					_toastHelper.ShowToast(error, false, false, false);
				}
			}
			}
			catch (Exception ex)
			{
				_activityIndicator?.HideActivityIndicator();
				// Only the exception message is logged, without the stack trace, and the user gets
				// no toast.
				_logger.ReportError(ex.Message);
			}
		}
	}
}
