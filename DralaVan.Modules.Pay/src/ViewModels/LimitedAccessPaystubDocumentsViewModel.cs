/*
 * Loads the employee's paystub documents for the selected client and offers Shell navigation to
 * the tax, all-paystubs, paperless and PDF pages. The constructor starts the load without awaiting
 * it. LoadDataSafely wraps LoadData so that a thrown exception ends in the same retry state as a
 * non-OK response. RetryCommand resets RefreshObj and runs the load again. A successful load keeps
 * the full list, stores it on the shared IAppUtil, and exposes only the first six items for the
 * summary list.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.ServiceClients;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Logging;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Pay.ViewModels
{
	public partial class LimitedAccessPaystubDocumentsViewModel : ViewModelBase
	{
		readonly IAppUtil _appUtil;
		readonly IMobileAuthHcmClient _mobileAuthHcmClient;
		readonly IAuthenticatedApimClient _mobileAuthApimClient;
		readonly ILogger _logger;

		public CommunityToolkit.Mvvm.Input.RelayCommand<Shared.Models.Pay.PayStubDocumentModel> NavigateCommand { get; }

		public string Greeting => Shared.Helpers.DateTimeHelper.GetGreeting();
		/// <summary>
		/// When UserInfo is null, both parts are null and the concatenation yields a single space.
		/// </summary>
		public string LoginUserName => _appUtil.AuthResult.UserInfo?.FirstName + " " + _appUtil.AuthResult.UserInfo?.LastName;

		[ObservableProperty]
		ObservableCollection<Shared.Models.Pay.PayStubDocumentModel> _paystubListItems;

		[ObservableProperty]
		bool _hasPay;

		public ICommand PaperLessOptionsCommand { get; }

		[ObservableProperty]
		RefreshObject _refreshObj;

		/// <summary>
		/// This is true if the user holds any one of the four tax permissions.
		/// </summary>
		public bool CanViewTaxDocuments => _appUtil.AuthorizedAccess.HasViewTaxDocuments || _appUtil.AuthorizedAccess.HasEmployeeTaxesView || _appUtil.AuthorizedAccess.HasEmployeeTaxesEdit || _appUtil.AuthorizedAccess.HasInitiateTaxWorkflow;

		[ObservableProperty]
		bool _hasBackButton;

		[ObservableProperty]
		ObservableCollection<Shared.Models.Pay.PayStubDocumentModel> _payStubsList;

		[ObservableProperty]
		string _nextpaydayOn;

		public ICommand ViewAllPaystubsCommand { get; }
		public ICommand ViewTaxDocumentsCommand { get; }

		public ICommand RetryCommand { get; set; }

		public LimitedAccessPaystubDocumentsViewModel(IAppUtil appUtil, IMobileAuthHcmClient mobileAuthHcmClient, ILogger logger, IAuthenticatedApimClient mobileAuthApimclient)
		{
			_appUtil = appUtil;
			_mobileAuthHcmClient = mobileAuthHcmClient;
			_mobileAuthApimClient = mobileAuthApimclient;
			_logger = logger;

			HasBackButton = true;

			RefreshObj = new RefreshObject() { DataRefresh = false, IsNoRecordsTextVisible = true };

			ViewAllPaystubsCommand = new Microsoft.Maui.Controls.Command(ViewAllPaystubs);
			ViewTaxDocumentsCommand = new Microsoft.Maui.Controls.Command(ViewTaxDocuments);
			PaperLessOptionsCommand = new Microsoft.Maui.Controls.Command(PaperLessDocuments);
			RetryCommand = new Microsoft.Maui.Controls.Command(async () =>
			{
				// These restore the constructor's initial RefreshObj state before reloading, which
				// clears the failure state.
				RefreshObj.IsNoRecordsTextVisible = true;
				RefreshObj.DataRefresh = false;
				await LoadDataSafely();
			});

			NavigateCommand = new CommunityToolkit.Mvvm.Input.RelayCommand<Shared.Models.Pay.PayStubDocumentModel>(ShowPdfView);
			// When no next pay date is known, localized placeholder text is shown instead.
			NextpaydayOn = _appUtil.NextPayDate != null ? _appUtil.NextPayDate : Modules.Pay.Helpers.TextHelper.GetText("NoPaydayScheduledYet");
			// This call is not awaited, so the properties fill in after construction. Exceptions
			// are caught inside LoadDataSafely.
			LoadDataSafely();
		}

		async void ViewTaxDocuments()
		{
			await Shell.Current.GoToAsync("TaxDocumentsSummary");
		}

		async void ViewAllPaystubs()
		{
			try
			{
				await Shell.Current.GoToAsync("AllPaystubsLimited");
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}

		async Task LoadData()
		{
			// The request uses the selected client's id, the employee uid and the current date.
			var resp = await _mobileAuthHcmClient
			.CreateService<IPay>()
			.GetPayStubDocuments(_appUtil.SelectedClient.ClientId.ToString(), _appUtil.SelectedClient.EmployeeUid.Value.ToString(), DateTimeHelper.GetCurrentDate());

			// Only 200 counts as success. Any other status, such as 404 or 500, leads to the retry
			// state rather than the empty state.
			if (resp.StatusCode == HttpStatusCode.OK)
			{
				var paystubs = await ServiceHelper<List<Shared.Models.Pay.PayStubDocumentModel>>.ReadResponse(resp);

				if (paystubs != null && paystubs.Any())
				{
					RefreshObj.IsNoRecordsTextVisible = false;

					paystubs.ForEach(paystub =>
					{
						// The display string has the full month name, a two-digit day and a
						// four-digit year.
						paystub.FormattedDate = paystub.CheckDate.ToString("MMMM dd, yyyy");
					});


					PayStubsList = new ObservableCollection<Shared.Models.Pay.PayStubDocumentModel>(paystubs);

					// The full list is shared through IAppUtil as AllPaystubDocuments.
					_appUtil.AllPaystubDocuments = PayStubsList;

					// This holds the first six items in the order returned, or fewer if fewer
					// exist.
					PaystubListItems = new ObservableCollection<Shared.Models.Pay.PayStubDocumentModel>(paystubs.Take(6));

					HasPay = true;
				}
				else
				{
					PaystubListItems = null;

					HasPay = false;

					// An empty result sets IsNoDataFound, which is separate from the DataRefresh
					// flag used for failures.
					RefreshObj.IsNoDataFound = true;
				}

			}
			else
			{
				PaystubListItems = null;

				HasPay = false;

				// DataRefresh true together with IsNoRecordsTextVisible false marks a failed load,
				// which RetryCommand reverses.
				RefreshObj.DataRefresh = true;

				RefreshObj.IsNoRecordsTextVisible = false;
			}
		}

		async Task LoadDataSafely()
		{
			try
			{
				await LoadData();
			}
			catch (Exception e)
			{
				// This mirrors the non-OK branch, so exceptions from the request or the parsing
				// show the retry state.
				_logger.ReportException(e);
				PaystubListItems = null;
				HasPay = false;
				RefreshObj.DataRefresh = true;
				RefreshObj.IsNoRecordsTextVisible = false;
			}
		}

		async void ShowPdfView(Shared.Models.Pay.PayStubDocumentModel paystub)
		{
			try
			{
				// These keys are passed to the DocumentPdf route, and serviceClient names the HCM
				// client.
				var queryAttributes = new Dictionary<string, object>
				{
					{ "documentId", paystub.UniqueId },
					{ "documentUrl", paystub.DownloadUrl },
					{ "documentName", paystub.Filename },
					{ "serviceClient", Shared.Enums.ServiceClients.MobileAuthHcmClient }
				};
				await Shell.Current.GoToAsync("DocumentPdf", queryAttributes);
			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}
		}

		async void PaperLessDocuments()
		{
			try
			{
				await Shell.Current.GoToAsync("PaperLessDocumentsSummary");

			}
			catch (Exception e)
			{
				_logger.ReportException(e);
			}

		}
	}
}
