/*
 * View model for a page that asks for an SSN before a tax document is opened. OnNavigatedTo keeps
 * the document id, name and url only when the page is first reached. VerifyChallenge first checks
 * for a valid session and that the SSN has at least nine characters. It then sends the SSN through
 * the IPay service and branches on the integer it gets back. The result can open the PDF view with
 * the kept document values, offer a retry, or log the user out. A call that throws or returns a
 * non-success status shows a generic error.
 */
using System;
using System.Net.Http;
using Prism.Commands;
using Prism.Navigation;
using Newtonsoft.Json;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using System.Windows.Input;
using DralaVan.Shared.ViewModels;
using Prism.Common;
using DralaVan.Shared.Utilities;
using System.Threading.Tasks;
using DralaVan.Modules.Pay.Models;

namespace DralaVan.Modules.Pay.ViewModels
{
    public class StepupCodeViewModel: ViewModelBase
    {
        IActivityIndicator _activityIndicator;
        readonly INavigationService _navigationService;
        readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        readonly IAlertsHelper _alertsHelper;
		readonly IAppUtil _appUtil;
		readonly ILogger _logger;
        Services.IPay _service;
		string _ssn;
		string _documentId;
		string _documentUrl;
		string _documentName;
		bool _hasBackButton;

		public string Ssn
		{
			get { return _ssn; }
			set { SetProperty(ref _ssn, value); }
		}

		public string DocumentId
		{
			get { return _documentId; }
			set { SetProperty(ref _documentId, value); }
		}

		public string DocumentUrl
		{
			get { return _documentUrl; }
			set { SetProperty(ref _documentUrl, value); }
		}

		public string DocumentName
		{
			get { return _documentName; }
			set { SetProperty(ref _documentName, value); }
		}


		public bool HasBackButton
		{
			get { return _hasBackButton; }
			set { SetProperty(ref _hasBackButton, value); }
		}

		public DelegateCommand GoBackCommand { get; }

		public ICommand VerifyChallengeCommand { get; set; }

        public StepupCodeViewModel(INavigationService navigationService, IMobileAuthHcmClient mobileAuthHcmClient, IAlertsHelper alertsHelper, IAppUtil appUtil,
			ILogger logger, IActivityIndicator activityIndicator) : base(navigationService)
        {
            _activityIndicator = activityIndicator;
            _navigationService = navigationService;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _alertsHelper = alertsHelper;
			_appUtil = appUtil;
            _logger = logger;
            // The IPay service is created once here and reused for every verification.
            _service = _mobileAuthHcmClient.CreateService<Services.IPay>();
			HasBackButton = false;
			GoBackCommand = new DelegateCommand(GoBack);
			VerifyChallengeCommand = new Xamarin.Forms.Command(async () => await VerifyChallenge());
        }

		async void GoBack()
		{
			await _navigationService.GoBackAsync();
		}

		public override void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			// Only a new navigation brings document values; any other mode, such as coming back
			// from a page pushed above this one, pops this page straight away.
			if(parameters.GetNavigationMode() == Prism.Navigation.NavigationMode.New)
            {
				DocumentId = parameters.GetValue<string>("documentId");
				DocumentName = parameters.GetValue<string>("documentName");
				DocumentUrl = parameters.GetValue<string>("documentUrl");
			}
            else
            {
				_navigationService.GoBackAsync();
            }
		}

		async Task VerifyChallenge()
		{
            if (!await _appUtil.HasValidSession())
			{
				await _appUtil.ShowLoginPage();
				return;
			}
			// Only the length is checked: "12345678" is rejected, while any string of nine or more
			// characters is sent as it is.
			if (string.IsNullOrEmpty(Ssn) || Ssn.Length < 9)
			{
				await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("SSNError"), TextHelper.GetText("InvalidSSN"), ResourceHelper.GetText("Ok"));
				return;
			}

			_activityIndicator?.ShowActivityIndicator();
			var model = new StepupChallengeModel();
            model.Ssn = Ssn;
			HttpResponseMessage response = null;
			try
			{
				response = await _service.VerifyChallenge(model);
			}
			catch (Exception)
			{
				// A call that fails is answered below as a non-success status is.
			}
			// The indicator is hidden after the call completes or fails.
			_activityIndicator?.HideActivityIndicator();
			if (response?.IsSuccessStatusCode == true)
            {
				// The body is read as a bare JSON integer, so a body of "1" gives 1.
				var taxDocumentVerified = JsonConvert.DeserializeObject<int>(await response.Content.ReadAsStringAsync());

				switch (taxDocumentVerified)
				{
					// Result 1 passes the kept document values on to the PDF view.
					case 1:					
						NavigationParameters parameters = new NavigationParameters
						{
							{ "documentId", DocumentId },
							{ "documentUrl", DocumentUrl },
							{ "documentName", DocumentName }
						};
						await _navigationService.NavigateAsync(nameof(Views.DocumentPdfView), parameters);
						break;
					case 2:
						var retrySsn = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("SSNError"), TextHelper.GetText("UnableToVerify"), ResourceHelper.GetText("Yes"), ResourceHelper.GetText("No"));
						if(retrySsn)
                        {
							// Clearing Ssn keeps the user on this page with an empty field, ready
							// for a second try.
							Ssn = null;
							break;
                        }
						await _navigationService.GoBackAsync();
						break;
					// Result 3 shows the locked-account message, then logs out and moves to the
					// login page.
					case 3:
						await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("SSNError"), TextHelper.GetText("TaxDocumentsAccountLocked"), ResourceHelper.GetText("Ok"));
						_appUtil.LogoutApp();
						// The leading slash makes this an absolute navigation, so the login page
						// replaces the whole navigation stack.
						await _navigationService.NavigateAsync("/NavigationPage/LoginView"); 
						break;
					// Any result other than 1, 2 or 3 gets the same retry-or-back prompt as 2.
					default:
                        var retrySsnAfterOtherResult = await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("SSNError"), TextHelper.GetText("UnableToVerify"), ResourceHelper.GetText("Yes"), ResourceHelper.GetText("No"));
						if (retrySsnAfterOtherResult)
						{
							Ssn = null;
							break;
						}
						await _navigationService.GoBackAsync();
						break;
				}
			}
			else
            {
				// Reached when the call threw, which leaves response null, or when the server
				// returned a non-success status.
				await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("VerifyChallengeError"), ResourceHelper.GetText("Ok"));
			}
		}
	}
}
