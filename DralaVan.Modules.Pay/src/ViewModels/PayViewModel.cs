using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ConversationalAssistant;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows.Input;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// The Pay tab: next pay date, the recent paystubs and the way into all paystubs, direct
	/// deposit, taxes, paperless options and pay rates.
	/// </summary>
	public partial class PayViewModel : ViewModelBase
	{
		readonly IAppUtil _appUtil;
		readonly IMobileAuthHcmClient _mobileAuthHcmClient;
		readonly IAuthenticatedApimClient _mobileAuthApimClient;
		readonly ILogger _logger;

		[ObservableProperty]
		ObservableCollection<PayStubModel> _paystubListItems;

		[ObservableProperty]
		bool _hasPay;

		[ObservableProperty]
		RefreshObject _refreshObj;

		[ObservableProperty]
		string _nextpaydayOn;

		public bool HasDirectDeposit => _appUtil.HasDirectDepositFeature();

		public bool CanViewTaxDocuments => _appUtil.AuthorizedAccess.HasViewTaxDocuments || _appUtil.AuthorizedAccess.HasEmployeeTaxesView || _appUtil.AuthorizedAccess.HasEmployeeTaxesEdit || _appUtil.AuthorizedAccess.HasInitiateTaxWorkflow;

		public bool HasAccessToPayRates => _appUtil.AuthorizedAccess.HasViewSelfPayRates;

		public bool IsConversationalAssistantLinkVisible => _appUtil.HasAccessToAssistantWmpdTool == true;

		public ConversationalAssistantContext ConversationalAssistantContext => new ConversationalAssistantContext { Module = Module.Pay };

		public ICommand ViewAllPaystubsCommand { get; }
		public ICommand NavigateDirectDepositCommand { get; }
		public ICommand ViewTaxDocumentsCommand { get; }
		public ICommand PaperLessOptionsCommand { get; }
		public ICommand ViewPayRatesCommand { get; }
		public ICommand NavigateCommand { get; }
		public ICommand RetryCommand { get; }

		public PayViewModel(IAppUtil appUtil, IMobileAuthHcmClient mobileAuthHcmClient, IAuthenticatedApimClient mobileAuthApimclient, ILogger logger)
		{
			_appUtil = appUtil;
			_mobileAuthHcmClient = mobileAuthHcmClient;
			_mobileAuthApimClient = mobileAuthApimclient;
			_logger = logger;

			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };

			ViewAllPaystubsCommand = new Command(async () => await Navigate("AllPaystubs"));
			ViewTaxDocumentsCommand = new Command(async () => await Navigate("TaxDocumentsSummary"));
			PaperLessOptionsCommand = new Command(async () => await Navigate("PaperLessDocumentsSummary"));
			ViewPayRatesCommand = new Command(async () => await Navigate("MyPayrates"));
			NavigateDirectDepositCommand = new Command(async () => await NavigateDirectDeposit());
			NavigateCommand = new Command<PayStubModel>(async paystub => await Navigate("PayDetails", new Dictionary<string, object> { { "selectedPaystub", paystub } }));
			RetryCommand = new Command(async () =>
			{
				RefreshObj.IsNoRecordsTextVisible = true;
				RefreshObj.DataRefresh = false;
				await LoadData();
			});

			NextpaydayOn = _appUtil.NextPayDate ?? Helpers.TextHelper.GetText("NoPaydayScheduledYet");
		}

		public async Task OnNavigatedTo()
		{
			NextpaydayOn = _appUtil.NextPayDate ?? Helpers.TextHelper.GetText("NoPaydayScheduledYet");
			await LoadData();
		}

		async Task LoadData()
		{
			try
			{
				var resp = await _mobileAuthHcmClient
					.CreateService<IPay>()
					.GetPayStubs(_appUtil.SelectedClient.ClientId.ToString(), _appUtil.SelectedClient.EmployeeUid.Value.ToString(),
						DateTimeHelper.Get_enUS_DateString(DateTime.Now.AddYears(-2)), DateTimeHelper.GetCurrentDate(), false);

				if (resp.StatusCode == HttpStatusCode.OK)
				{
					var paystubs = await ServiceHelper<List<PayStubModel>>.ReadResponse(resp);

					if (paystubs != null && paystubs.Any())
					{
						RefreshObj.IsNoRecordsTextVisible = false;
						// Newest first; all of them are kept for the All paystubs and compare pages.
						var ordered = paystubs.OrderByDescending(p => p.CheckDate).ToList();
						_appUtil.AllPaystubs = new ObservableCollection<PayStubModel>(ordered);
						PaystubListItems = new ObservableCollection<PayStubModel>(ordered.Take(6));
						HasPay = true;
					}
					else
					{
						PaystubListItems = null;
						HasPay = false;
						RefreshObj.IsNoDataFound = true;
					}
				}
				else
				{
					PaystubListItems = null;
					HasPay = false;
					RefreshObj.DataRefresh = true;
					RefreshObj.IsNoRecordsTextVisible = false;
				}
			}
			catch (Exception e)
			{
				HasPay = false;
				RefreshObj.DataRefresh = true;
				RefreshObj.IsNoRecordsTextVisible = false;
				_logger.ReportException(e);
			}
		}

		/// <summary>
		/// Direct deposit opens only after the step-up check when the service asks for one.
		/// </summary>
		async Task NavigateDirectDeposit()
		{
			try
			{
				var response = await _mobileAuthApimClient.CreateService<IPay>()
					.ShouldChallengeDirectDeposit(_appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value);
				var shouldChallenge = response.IsSuccessStatusCode && await ServiceHelper<bool>.ReadResponse(response);

				if (shouldChallenge)
					await Shell.Current.GoToAsync("StepUpCode", new Dictionary<string, object> { { "isDirectDeposit", true } });
				else
					await Shell.Current.GoToAsync("DirectDepositView");
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}

		async Task Navigate(string route, IDictionary<string, object> parameters = null)
		{
			try
			{
				if (parameters == null)
					await Shell.Current.GoToAsync(route);
				else
					await Shell.Current.GoToAsync(route, parameters);
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}
	}
}
