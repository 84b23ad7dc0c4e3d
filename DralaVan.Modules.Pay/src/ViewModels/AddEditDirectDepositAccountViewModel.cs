using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Globalization;
using System.Net;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// Adds a direct deposit account, or edits or reactivates one, and sends it to the direct
	/// deposit service.
	/// </summary>
	public partial class AddEditDirectDepositAccountViewModel : ViewModelBase, IQueryAttributable
	{
		public const string Checking = "C";
		public const string Savings = "S";

		readonly IAppUtil _appUtil;
		readonly IAlertsHelper _alertsHelper;
		readonly IToast _toastHelper;
		readonly ILogger _logger;
		readonly IPay _payService;
		DirectDeposit _directDeposit;

		/// <summary>
		/// True while a saved account waits for its verification answer; the page then keeps
		/// what it shows instead of reloading.
		/// </summary>
		public bool isVerifyAccount;

		[ObservableProperty] bool _isEdit;
		[ObservableProperty] bool _isReactivateDDAccount;
		[ObservableProperty] bool _hasPrimaryNetAccount;
		[ObservableProperty] string _activePrimaryNetAccountNumber;
		[ObservableProperty] string _routingNumber;
		[ObservableProperty] string _bankName;
		[ObservableProperty] string _accountNumber;
		[ObservableProperty] bool _isChecking = true;
		[ObservableProperty] bool _isEntirePay;
		[ObservableProperty] bool _isAmount = true;
		[ObservableProperty] string _amount;
		[ObservableProperty] string _rate;

		public string PageTitle => IsEdit || IsReactivateDDAccount ? TextHelper.GetText("EditDirectDepositAccount") : TextHelper.GetText("AddDirectDepositAccount");

		/// <summary>
		/// The whole paycheck can go to this account only when no other account takes the rest.
		/// </summary>
		public bool CanChooseEntirePay => !HasPrimaryNetAccount || _directDeposit?.IsNet == true;

		public AddEditDirectDepositAccountViewModel(IAppUtil appUtil, IAlertsHelper alertsHelper, IToast toastHelper, ILogger logger, IAuthenticatedApimClient mobileAuthApimclient, IDeviceInfoHelper deviceInfo)
		{
			_appUtil = appUtil;
			_alertsHelper = alertsHelper;
			_toastHelper = toastHelper;
			_logger = logger;
			_payService = mobileAuthApimclient.CreateServiceWithDefaultHeaders<IPay>("MobileAuditInfo", deviceInfo.GetDeviceInfo());
		}

		public void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			HasPrimaryNetAccount = query.TryGetValue("HasPrimaryNetAccount", out var hasNet) && hasNet is true;
			ActivePrimaryNetAccountNumber = query.TryGetValue("ActivePrimaryNetAccountNumber", out var number) ? number as string : null;
			_directDeposit = query.TryGetValue("DirectDepositData", out var data) ? data as DirectDeposit : null;
			IsReactivateDDAccount = query.TryGetValue("IsReactivateDDAccount", out var reactivate) && reactivate is true;
			IsEdit = query.TryGetValue("IsEdit", out var edit) && edit is true;
			OnPropertyChanged(nameof(PageTitle));
			OnPropertyChanged(nameof(CanChooseEntirePay));
		}

		/// <summary>
		/// Fills the form from the account being edited, or empties it for a new one.
		/// </summary>
		public void Initialize()
		{
			RoutingNumber = _directDeposit?.RoutingNumber;
			BankName = _directDeposit?.BankName;
			AccountNumber = _directDeposit?.MaskedAccountNumber;
			IsChecking = _directDeposit?.AccountType != Savings;
			IsEntirePay = _directDeposit?.IsNet ?? !HasPrimaryNetAccount;
			IsAmount = _directDeposit?.Rate == null;
			Amount = _directDeposit?.Amount?.ToString("0.00", CultureInfo.InvariantCulture);
			Rate = _directDeposit?.Rate?.ToString("0.##", CultureInfo.InvariantCulture);
		}

		[RelayCommand]
		async Task LookupRoutingNumber()
		{
			try
			{
				if (string.IsNullOrWhiteSpace(RoutingNumber))
					return;

				var response = await _payService.GetRoutingNumberData(RoutingNumber);
				if (response.IsSuccessStatusCode)
				{
					var banks = await ServiceHelper<List<DirectDeposit>>.ReadResponse(response);
					BankName = banks?.FirstOrDefault()?.BankName;
				}
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}

		[RelayCommand]
		async Task Save()
		{
			try
			{
				if (string.IsNullOrWhiteSpace(RoutingNumber) || string.IsNullOrWhiteSpace(AccountNumber))
				{
					await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("RoutingAndAccountNumberRequired"), TextHelper.GetText("Ok"));
					return;
				}

				decimal? amount = null, rate = null;
				if (!IsEntirePay)
				{
					var value = IsAmount ? Amount?.Trim('$') : Rate?.Trim('%');
					if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var parsed) || parsed <= 0 || (!IsAmount && parsed > 100))
					{
						await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("InvalidAmount"), TextHelper.GetText("Ok"));
						return;
					}

					if (IsAmount) amount = parsed; else rate = parsed;
				}

				var directDeposit = _directDeposit ?? new DirectDeposit();
				directDeposit.ClientId = _appUtil.SelectedClient.ClientId;
				directDeposit.EmployeeUid = _appUtil.SelectedClient.EmployeeUid;
				directDeposit.RoutingNumber = RoutingNumber;
				directDeposit.BankName = BankName;
				if (AccountNumber != directDeposit.MaskedAccountNumber)
					directDeposit.AccountNumber = AccountNumber;
				directDeposit.AccountType = IsChecking ? Checking : Savings;
				directDeposit.IsNet = IsEntirePay;
				directDeposit.DirectDepositType = IsEntirePay ? "N" : directDeposit.DirectDepositType;
				directDeposit.Amount = amount;
				directDeposit.Rate = rate;
				directDeposit.Calculate = true;

				isVerifyAccount = true;
				var response = _directDeposit == null
					? await _payService.SaveDirectDeposit(directDeposit)
					: await _payService.UpdateDirectDeposit(directDeposit);
				isVerifyAccount = false;

				if (response.IsSuccessStatusCode)
				{
					_toastHelper.ShowToast(TextHelper.GetText("DDSaveSuccessToast"), true);
					// An edited account goes back past its details page to the reloaded list.
					if (_directDeposit == null)
						await GoBackAndRefresh();
					else
						await Shell.Current.GoToAsync("../..");
				}
				else if (response.StatusCode == HttpStatusCode.BadRequest)
				{
					var error = await ServiceHelper<PayErrorResponse>.ReadResponse(response);
					await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), error?.ModelState?.DirectDeposit?.FirstOrDefault() ?? TextHelper.GetText("DDSaveFailiureToast"), TextHelper.GetText("Ok"));
				}
				else
				{
					_toastHelper.ShowToast(TextHelper.GetText("DDSaveFailiureToast"), false);
				}
			}
			catch (Exception e)
			{
				isVerifyAccount = false;
				_logger.ReportException(e);
			}
		}
	}
}
