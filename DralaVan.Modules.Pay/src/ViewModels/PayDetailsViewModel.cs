using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.ConversationalAssistant;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// One paystub's details: take-home pay, earnings, taxes, deductions, accruals and partial
	/// deposits, read from the paystub details service.
	/// </summary>
	public partial class PayDetailsViewModel : ViewModelBase, IQueryAttributable
	{
		static readonly CultureInfo UsCulture = new CultureInfo("en-US");

		readonly IAppUtil _appUtil;
		readonly IMobileAuthHcmClient _mobileAuthHcmClient;
		readonly ILogger _logger;

		[ObservableProperty]
		PayStubModel _selectedPaystub;

		[ObservableProperty]
		PaystubDetailModel _paystubDetails;

		[ObservableProperty]
		ObservableCollection<PayDetailSegmentModel> _formattedEarnings;

		[ObservableProperty]
		bool _hasPaystubDetails;

		[ObservableProperty]
		RefreshObject _refreshObj;

		public ConversationalAssistantContext ConversationalAssistantContext => new ConversationalAssistantContext { Module = Module.PayStub, PayStubId = SelectedPaystub?.Id };

		public ICommand ComparePaystubsCommand { get; }
		public ICommand ViewPaystubDocumentCommand { get; }
		public ICommand RetryCommand { get; }

		public PayDetailsViewModel(IAppUtil appUtil, IMobileAuthHcmClient mobileAuthHcmClient, ILogger logger)
		{
			_appUtil = appUtil;
			_mobileAuthHcmClient = mobileAuthHcmClient;
			_logger = logger;
			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };
			ComparePaystubsCommand = new Command(async () =>
				await Shell.Current.GoToAsync("PaystubsToCompare", new Dictionary<string, object> { { "selectedPaystub", SelectedPaystub } }));
			ViewPaystubDocumentCommand = new Command(async () => await ViewPaystubDocument());
			RetryCommand = new Command(async () =>
			{
				RefreshObj.IsNoRecordsTextVisible = true;
				RefreshObj.DataRefresh = false;
				await LoadData();
			});
		}

		public async void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			if (query.TryGetValue("selectedPaystub", out var paystub) && paystub is PayStubModel payStubModel)
			{
				SelectedPaystub = payStubModel;
				Title = payStubModel.FormattedDate;
				await LoadData();
			}
		}

		async Task LoadData()
		{
			try
			{
				HasPaystubDetails = false;
				var response = await _mobileAuthHcmClient.CreateService<IPay>().GetHistoryStubDetails(
					_appUtil.SelectedClient.ClientId.ToString(), _appUtil.SelectedClient.EmployeeUid.Value.ToString(), SelectedPaystub.Id.ToString());

				if (response.IsSuccessStatusCode)
				{
					var details = await ServiceHelper<PaystubDetailModel>.ReadResponse(response);
					if (details != null)
					{
						FormatDetails(details);
						PaystubDetails = details;
						HasPaystubDetails = true;
						RefreshObj.IsNoRecordsTextVisible = false;
						return;
					}

					RefreshObj.IsNoDataFound = true;
				}
				else
				{
					RefreshObj.DataRefresh = true;
					RefreshObj.IsNoRecordsTextVisible = false;
				}
			}
			catch (Exception e)
			{
				RefreshObj.DataRefresh = true;
				RefreshObj.IsNoRecordsTextVisible = false;
				_logger.ReportException(e);
			}
		}

		/// <summary>
		/// Fills the display rows of each section; a section with no rows shows its "none" text.
		/// </summary>
		void FormatDetails(PaystubDetailModel details)
		{
			details.TakeHomePayDisplay = Currency(details.NetPay ?? details.NetWages ?? 0);
			details.IsTakeHomeLayoutEnabled = true;

			var earnings = new List<PayDetailSegmentModel>();
			if (details.RegularPay != null)
				earnings.Add(new PayDetailSegmentModel(details.RegularPay.Code, Currency(details.RegularPay.Amount ?? 0)));
			if (details.OtherEarnings != null)
				earnings.AddRange(details.OtherEarnings.Select(x => new PayDetailSegmentModel(x.Code, Currency(x.Amount ?? 0))));
			earnings.Add(new PayDetailSegmentModel(TextHelper.GetText("TotalEarnings"), Currency(details.TotalEarningsAmount)));
			FormattedEarnings = new ObservableCollection<PayDetailSegmentModel>(earnings);

			details.FormattedOtherEarnings = Rows(details.OtherEarnings?.ToDictionary(x => x.Code, x => x.Amount ?? 0));
			details.IsOtherEarningsLayoutEnabled = details.FormattedOtherEarnings != null;
			details.OtherEarningsDisplay = details.IsOtherEarningsLayoutEnabled ? null : TextHelper.GetText("NoOtherEarnings");

			details.FormattedTaxes = Rows(details.Taxes, details.TotalTaxesAmount);
			details.IsTaxesLayoutEnabled = details.FormattedTaxes != null;
			details.TaxesDisplay = details.IsTaxesLayoutEnabled ? null : TextHelper.GetText("NoTaxes");

			details.FormattedDeductions = Rows(details.Deductions, details.TotalDeductionsAmount);
			details.IsDeductionsLayoutEnabled = details.FormattedDeductions != null;
			details.DeductionsDisplay = details.IsDeductionsLayoutEnabled ? null : TextHelper.GetText("NoDeductions");

			details.FormattedAccruals = details.Accruals != null && details.Accruals.Any()
				? new ObservableCollection<PayDetailSegmentModel>(details.Accruals.Select(x => new PayDetailSegmentModel(x.Code, (x.Hours ?? 0).ToString("0.00", UsCulture))))
				: null;
			details.IsAccrualsLayoutEnabled = details.FormattedAccruals != null;
			details.AccrualsDisplay = details.IsAccrualsLayoutEnabled ? null : TextHelper.GetText("NoAccruals");

			details.FormattedPartialDeposits = Rows(details.PartialDeposits);
		}

		static ObservableCollection<PayDetailSegmentModel> Rows(Dictionary<string, decimal> values, decimal? total = null)
		{
			if (values == null || !values.Any())
				return null;

			var rows = values.Select(x => new PayDetailSegmentModel(x.Key, Currency(x.Value))).ToList();
			if (total.HasValue)
				rows.Add(new PayDetailSegmentModel(TextHelper.GetText("Total"), Currency(total.Value)));
			return new ObservableCollection<PayDetailSegmentModel>(rows);
		}

		static string Currency(decimal value) => value.ToString("C2", UsCulture);

		async Task ViewPaystubDocument()
		{
			try
			{
				var response = await _mobileAuthHcmClient.CreateService<IPay>().GetPayStubDocument(
					_appUtil.SelectedClient.ClientId.ToString(), _appUtil.SelectedClient.EmployeeUid.Value.ToString(),
					SelectedPaystub.CheckDate.ToString("yyyy-MM-dd"), SelectedPaystub.ProcessDate?.ToString("yyyy-MM-dd"), SelectedPaystub.CheckType);
				if (!response.IsSuccessStatusCode)
					return;

				var document = await ServiceHelper<PayStubDocumentModel>.ReadResponse(response);
				if (document == null)
					return;

				await Shell.Current.GoToAsync("DocumentPdf", new Dictionary<string, object>
				{
					{ "documentId", document.UniqueId },
					{ "documentUrl", document.DownloadUrl },
					{ "documentName", document.Filename },
					{ "serviceClient", Shared.Enums.ServiceClients.MobileAuthHcmClient }
				});
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}
	}
}
