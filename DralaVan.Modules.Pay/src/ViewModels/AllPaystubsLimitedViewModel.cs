using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DralaVan.Modules.Pay.ViewModels
{
	/// <summary>
	/// All paystub documents of a pay-documents-only user (kept on IAppUtil by the limited Pay
	/// page), searchable by date; a tap opens the PDF.
	/// </summary>
	public partial class AllPaystubsLimitedViewModel : ViewModelBase
	{
		readonly IAppUtil _appUtil;
		readonly ILogger _logger;
		ObservableCollection<PayStubDocumentModel> _originalPaystubListItems;

		[ObservableProperty]
		ObservableCollection<PayStubDocumentModel> _paystubListItems;

		[ObservableProperty]
		bool _hasPay;

		public ICommand SearchTextChangedCommand { get; }
		public ICommand NavigateCommand { get; }

		public AllPaystubsLimitedViewModel(IAppUtil appUtil, ILogger logger)
		{
			_appUtil = appUtil;
			_logger = logger;
			HasPay = true;
			SearchTextChangedCommand = new Command<TextChangedEventArgs>(SearchTextChanging);
			NavigateCommand = new Command<PayStubDocumentModel>(ShowPdfView);
			LoadPayStubs();
		}

		void SearchTextChanging(TextChangedEventArgs args)
		{
			var searchText = args?.NewTextValue;
			if (!string.IsNullOrEmpty(searchText) && _originalPaystubListItems != null)
				PaystubListItems = new ObservableCollection<PayStubDocumentModel>(_originalPaystubListItems.Where(e => e.FormattedDate.ToLower().Contains(searchText.ToLower())).ToList());
			else
				PaystubListItems = _originalPaystubListItems;
		}

		void LoadPayStubs()
		{
			PaystubListItems = _originalPaystubListItems = _appUtil.AllPaystubDocuments;
			HasPay = PaystubListItems != null && PaystubListItems.Any();
		}

		async void ShowPdfView(PayStubDocumentModel paystub)
		{
			try
			{
				await Shell.Current.GoToAsync("DocumentPdf", new Dictionary<string, object>
				{
					{ "documentId", paystub.UniqueId },
					{ "documentUrl", paystub.DownloadUrl },
					{ "documentName", paystub.Filename },
					{ "serviceClient", Shared.Enums.ServiceClients.MobileAuthHcmClient }
				});
			}
			catch (Exception ex)
			{
				_logger.ReportException(ex);
			}
		}
	}
}
