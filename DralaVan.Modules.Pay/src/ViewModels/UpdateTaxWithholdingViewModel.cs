using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Globalization;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// Edits a tax's withholding election (the fields its form has) and sends it for approval.
	/// </summary>
	public partial class UpdateTaxWithholdingViewModel : ViewModelBase, IQueryAttributable
	{
		/// <summary>
		/// W-4 credit per qualifying child and per other dependent.
		/// </summary>
		const decimal QualifiedDependentCreditEach = 2000m;
		const decimal OtherDependentCreditEach = 500m;

		readonly IAppUtil _appUtil;
		readonly IAuthenticatedApimClient _mobileAuthApimClient;
		readonly IAlertsHelper _alertsHelper;
		readonly ILogger _logger;

		[ObservableProperty] EmployeeTax _employeeTaxDetail;
		[ObservableProperty] GlobalTaxWithholdingForm _globalTaxWithholdingRecord;
		[ObservableProperty] UpdateEmployeeTaxWithholding _employeeTaxWithholding;
		[ObservableProperty] string _effectiveStartDateFormated;
		[ObservableProperty] string _overrideWithholdingDateFormatted;
		[ObservableProperty] string _errorMessage;
		[ObservableProperty] bool _hasError;

		public DateValue EffectiveStartDate { get; } = new DateValue { Value = DateTime.Today };

		public UpdateTaxWithholdingViewModel(IAppUtil appUtil, IAuthenticatedApimClient mobileAuthApimclient, IAlertsHelper alertsHelper, ILogger logger)
		{
			_appUtil = appUtil;
			_mobileAuthApimClient = mobileAuthApimclient;
			_alertsHelper = alertsHelper;
			_logger = logger;
			EffectiveStartDateFormated = DateTime.Today.ToString("MM/dd/yyyy");
			OverrideWithholdingDateFormatted = DateTime.Today.ToString("MM/dd/yyyy");
		}

		public void ApplyQueryAttributes(IDictionary<string, object> query)
		{
			EmployeeTaxDetail = query.TryGetValue("employeeTaxDetail", out var tax) ? tax as EmployeeTax : null;
			GlobalTaxWithholdingRecord = query.TryGetValue("globalTaxWithholdingRecord", out var form) ? form as GlobalTaxWithholdingForm : null;
			var history = query.TryGetValue("employeeTaxHistory", out var taxHistory) ? taxHistory as EmployeeTaxWithholding : null;

			// The form starts from the election in force.
			EmployeeTaxWithholding = new UpdateEmployeeTaxWithholding
			{
				ClientId = _appUtil.SelectedClient.ClientId,
				EmployeeUid = _appUtil.SelectedClient.EmployeeUid?.ToString(),
				EmployeeTaxUid = EmployeeTaxDetail?.EmployeeTaxUid,
				GlobalTaxUid = EmployeeTaxDetail?.GlobalTaxUid,
				GlobalCode = EmployeeTaxDetail?.Code,
				Type = EmployeeTaxDetail?.Type,
				HasWithholding = true,
				FilingStatus = history?.FilingStatus,
				FilingStatusDescription = history?.FilingStatusDescription,
				HasTwoIncomes = history?.HasTwoIncomes ?? false,
				NumberOfQualifiedDependents = history?.NumberOfQualifiedDependents,
				NumberOfOtherDependents = history?.NumberOfOtherDependents,
				QualifiedDependentCredit = history?.QualifiedDependentCredit,
				OtherDependentCredit = history?.OtherDependentCredit,
				TotalCredits = history?.TotalCredits,
				AdditionalIncome = history?.AdditionalIncome,
				AdditionalDeduction = history?.AdditionalDeduction,
				Amount = history?.Amount,
				Rate = history?.Rate,
				AdjustWithholding = history?.AdjustWithholding,
			};
		}

		/// <summary>
		/// Checks an amount or rate typed into the entry named styleId and keeps it on the form.
		/// </summary>
		public void ValidateError(string styleId, string value)
		{
			var isNumber = decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out var number);
			HasError = !isNumber || number < 0 || (styleId == "entryRate" && number > 100);
			ErrorMessage = HasError ? TextHelper.GetText("InvalidAmount") : null;
			if (HasError || EmployeeTaxWithholding == null)
				return;

			switch (styleId)
			{
				case "entryQualifiedDependantCredit": EmployeeTaxWithholding.QualifiedDependentCredit = number; break;
				case "entryOtherDependantCredit": EmployeeTaxWithholding.OtherDependentCredit = number; break;
				case "entryAmount": EmployeeTaxWithholding.Amount = number; break;
				case "entryRate": EmployeeTaxWithholding.Rate = number; break;
			}

			UpdateTotalCredits();
		}

		/// <summary>
		/// A number of dependents typed into the entry named styleId sets their credit.
		/// </summary>
		public void UpdateDependantCredit(string text, string styleId)
		{
			if (EmployeeTaxWithholding == null || !short.TryParse(text, out var count) || count < 0)
				return;

			if (styleId == "entryQualifiedDependants")
			{
				EmployeeTaxWithholding.NumberOfQualifiedDependents = count;
				EmployeeTaxWithholding.QualifiedDependentCredit = count * QualifiedDependentCreditEach;
			}
			else if (styleId == "entryOtherDependants")
			{
				EmployeeTaxWithholding.NumberOfOtherDependents = count;
				EmployeeTaxWithholding.OtherDependentCredit = count * OtherDependentCreditEach;
			}

			UpdateTotalCredits();
		}

		void UpdateTotalCredits()
		{
			EmployeeTaxWithholding.TotalCredits = (double)((EmployeeTaxWithholding.QualifiedDependentCredit ?? 0) + (EmployeeTaxWithholding.OtherDependentCredit ?? 0));
		}

		[RelayCommand]
		async Task Submit()
		{
			try
			{
				if (HasError)
				{
					await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), ErrorMessage, TextHelper.GetText("Ok"));
					return;
				}

				EmployeeTaxWithholding.EffectiveStartDate = EffectiveStartDate.Value ?? DateTime.Today;
				EmployeeTaxWithholding.EffectiveStartDateDescription = EffectiveStartDateFormated;
				if (GlobalTaxWithholdingRecord?.HasAdjustWithholding == true && !string.IsNullOrEmpty(OverrideWithholdingDateFormatted) && DateTime.TryParseExact(OverrideWithholdingDateFormatted, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var overrideDate))
					EmployeeTaxWithholding.OverrideWithholdingDate = overrideDate;

				var response = await _mobileAuthApimClient.CreateService<IPay>().SaveWithholding(EmployeeTaxWithholding);
				if (response.IsSuccessStatusCode)
					await Shell.Current.GoToAsync("UpdateTaxformPopup");
				else
					await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), ResourceHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}

		/// <summary>
		/// The chosen effective date.
		/// </summary>
		public partial class DateValue : ObservableObject
		{
			[ObservableProperty] DateTime? _value;
		}
	}
}
