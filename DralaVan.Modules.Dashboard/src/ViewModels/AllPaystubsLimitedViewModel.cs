/*
 * Shows every paystub document held by the shared app utility as a searchable list and opens a
 * selected one in the PDF document page. The full list is read once during construction and kept
 * aside, so each search filters a fresh copy from that full set and clearing the search restores
 * it. HasPay reports whether any paystubs were loaded. Selecting an item passes its id, download
 * URL and file name as navigation parameters.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using Xamarin.Forms;

namespace DralaVan.Modules.Dashboard.ViewModels
{
    public class AllPaystubsLimitedViewModel : ViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private ObservableCollection<PayStubDocumentModel> _paystubListItems;
        /// <summary>
        /// Unfiltered list: every search starts from this and not from PaystubListItems, so a
        /// search can widen as well as narrow.
        /// </summary>
        private ObservableCollection<PayStubDocumentModel> _originalPaystubListItems;
        private bool _hasPay;
        public ObservableCollection<PayStubDocumentModel> PaystubListItems
        {
            get => _paystubListItems;
            set => SetProperty(ref _paystubListItems, value);
        }
        public bool HasPay
        {
            get => _hasPay;
            set => SetProperty(ref _hasPay, value);
        }
        public ICommand SearchTextChangedCommand { get; }
        public DelegateCommand GoBackCommand { get; }
        public DelegateCommand<PayStubDocumentModel> NavigateCommand { get; }

        public AllPaystubsLimitedViewModel(INavigationService navigationService, IAppUtil appUtil, ILogger logger) : base(navigationService)
        {
            _navigationService = navigationService;
            _appUtil = appUtil;
            _logger = logger;
            HasPay = true;
            // Xamarin's generic Command is used because the bound entry passes
            // TextChangedEventArgs, which SearchTextChanging unpacks for the new text.
            SearchTextChangedCommand = new Command<TextChangedEventArgs>((args) => SearchTextChanging(args));
            GoBackCommand = new DelegateCommand(GoBack);
            NavigateCommand = new DelegateCommand<PayStubDocumentModel>(ShowPdfView);
            LoadPayStubs();
        }

        private void SearchTextChanging(object args)
        {
            if (args is TextChangedEventArgs)
            {
                var searchText = ((TextChangedEventArgs)args).NewTextValue;
                // Case-insensitive substring match on FormattedDate, so "mar" matches "Mar 15".
                // Null or empty text, or a list that was never loaded, puts back the full list.
                if (!string.IsNullOrEmpty(searchText) && _originalPaystubListItems != null)
                {
                    PaystubListItems = new ObservableCollection<PayStubDocumentModel>(_originalPaystubListItems
                        .Where(e => e.FormattedDate.ToLower().Contains(searchText.ToLower()))
                        .ToList()
                    );
                }
                else
                    PaystubListItems = _originalPaystubListItems;
            }
        }

        private async void GoBack()
        {
            await _navigationService.GoBackAsync();
        }

        private void LoadPayStubs()
        {
            // Both fields refer to the same collection; filtering always builds a new
            // ObservableCollection, so the original is never changed.
            PaystubListItems = _originalPaystubListItems = _appUtil.AllPaystubDocuments;
            // False only when the loaded list is empty.
            HasPay = PaystubListItems.Any();
        }

        private async void ShowPdfView(PayStubDocumentModel paystub)
        {
            // Exceptions are logged here because an async void method cannot pass them back to the
            // command that invoked it.
            try
            {
                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("documentId", paystub.UniqueId);
                parameters.Add("documentUrl", paystub.DownloadUrl);
                parameters.Add("documentName", paystub.Filename);
                await _navigationService.NavigateAsync("DocumentPdfView", parameters);
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
        }
    }

}
