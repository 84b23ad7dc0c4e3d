/*
 * Shows one open shift request and lets the user cancel it. OnNavigatedTo takes the request from
 * the openRequestDetails parameter and derives the duration text, the colour and whether the
 * cancel button shows. CancelRequest then calls the schedule service with the request Id. On
 * success it returns to the previous page with IsRequestSentSuccessfully set; on failure it shows
 * each returned error as a toast.
 */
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
using DralaVan.Modules.Schedule.Models;
using DralaVan.Modules.Schedule.Helpers;
using System.Net.Http;
using System;

namespace DralaVan.Modules.Schedule.ViewModels
{
	public class OpenRequestDetailsViewModel : ViewModelBase
	{
		private readonly INavigationService _navigationService;
		private readonly IAppUtil _appUtil;
		private readonly ILogger _logger;
		private readonly IActivityIndicator _activityIndicator;
		private readonly IAuthenticatedApimClient _apimClient;
		private readonly IScheduleService _talvivanApi;
		private readonly IToast _toastHelper;

		public OpenRequestDetailsViewModel(INavigationService navigationService, IAppUtil appUtil, IAuthenticatedApimClient apimClient, ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper) : base(navigationService)
		{
			_appUtil = appUtil;
			_navigationService = navigationService;
			_logger = logger;
			_apimClient = apimClient;
			_activityIndicator = activityIndicator;
			_toastHelper = toastHelper;

			GoBackCommand = new DelegateCommand(GoBack);
			CancelRequestCommand = new DelegateCommand(CancelRequest);
			// The schedule service is created once from the authenticated client and reused for
			// every cancel.
			_talvivanApi = _apimClient.CreateService<IScheduleService>();
			
			_logger.TrackEvent("Open request details screen loaded");

			RefreshObj = new RefreshObject
			{
				DataRefresh = false,
				IsNoRecordsTextVisible = true
			};
		}

		public DelegateCommand GoBackCommand { get; }
		public ICommand CancelRequestCommand { get; }

		private ShiftOpenRequest _requestDetails;
		public ShiftOpenRequest RequestDetails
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

		private bool _isButtonVisible;
		public bool IsButtonVisible
		{
			get => _isButtonVisible;
			set => SetProperty(ref _isButtonVisible, value);
		}

		public override void Initialize(INavigationParameters parameters)
		{
			base.Initialize(parameters);
		}

		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			RequestDetails = parameters.GetValue<ShiftOpenRequest>("openRequestDetails");
			// When no request is passed, the derived fields keep their previous values and the
			// button state is left unchanged.
			if (RequestDetails == null) return;

			ShiftDuration = ScheduleHelper.GetShiftDurationFormatted(_requestDetails.ShiftStartAt, _requestDetails.ShiftEndAt);
			// A hash is prepended, so a stored FF8800 becomes #FF8800 for the view.
			ShiftColor = $"#{_requestDetails.ShiftColor}";
			// Only a pending request can be canceled, so the button is hidden for approved,
			// rejected or canceled ones.
			IsButtonVisible = _requestDetails.Status == RequestStatus.Pending;
		}

		private async void GoBack()
		{
			await _navigationService.GoBackAsync();
		}

		private async void CancelRequest()
		{
			// An invalid session sends the user to the login page and stops here, before the
			// indicator is shown, so there is nothing to hide.
			if (!_appUtil.HasValidSession().Result)
			{
				await _appUtil.ShowLoginPage();
				return;
			}

			_activityIndicator?.ShowActivityIndicator();
			// The indicator is hidden on both branches, and also if the call throws.
			try
			{
				var response = await _talvivanApi.CancelOpenShiftRequest(_requestDetails.Id);
				if (response.IsSuccessStatusCode)
				{
					_activityIndicator?.HideActivityIndicator();
					_toastHelper.ShowToast(TextHelper.GetText("SuccessfullyCanceledRequest"), true, false, false);
					var navigationParams = new NavigationParameters
					{
						{"IsRequestSentSuccessfully", true}
					};
					_logger.TrackEvent("Open request canceled");
					// The flag is passed to the page being returned to, which is the only signal
					// sent back that the cancel succeeded.
					await _navigationService.GoBackAsync(navigationParams);
				}
				else
				{
					_activityIndicator?.HideActivityIndicator();
					// A failed response body is read as a ShiftRequestsResponseModel, and each
					// message in ErrorsOrWarnings is logged and then shown in its own toast.
					var cancelRequest = await ServiceHelper<ShiftRequestsResponseModel>.ReadResponse(response);
					foreach (var error in cancelRequest.Result.ErrorsOrWarnings)
					{
						_logger.ReportError(error);
						_toastHelper.ShowToast(error, false, false, false);
					}
				}
			}
			catch (Exception ex)
			{
				_activityIndicator?.HideActivityIndicator();
				// The full exception text, including the stack trace, is logged, and no toast is
				// shown for this case.
				_logger.ReportError(ex.ToString());
			}
		}
	}
}
