/*
 * Receives a base pay stub through Shell navigation and lists every other pay stub from
 * _appUtil.AllPaystubs as a comparison choice. Search text filters the list by formatted date
 * while an untouched copy is kept for restoring it. Choosing a stub checks the session, orders the
 * two stubs by check date, and navigates to the comparison page.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Modules.Pay.Views;
using System.Windows.Input;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class PaystubsToCompareViewModel : ViewModelBase, IQueryAttributable
    {
        private readonly IAppUtil _appUtil;

        [ObservableProperty]
        ObservableCollection<PayStubModel> _paystubListItems;

        [ObservableProperty]
        ObservableCollection<PayStubModel> _originalPaystubListItems;

        [ObservableProperty]
        PayStubModel _basePayStubSelected;

        public ICommand SearchTextChangedCommand { get; }
        public RelayCommand<PayStubModel> NavigateCommand { get; }

        public PaystubsToCompareViewModel(IAppUtil appUtil)
        {
            _appUtil = appUtil;

            SearchTextChangedCommand = new Command<TextChangedEventArgs>((args) =>
            {
                SearchTextChanging(args);
            });
            // The command passes the tapped stub straight to LoadPayStubsToCompare.
            NavigateCommand = new RelayCommand<PayStubModel>(LoadPayStubsToCompare!);
        }

        public void LoadData()
        {
            // Both properties start as the same collection; filtering replaces only
            // PaystubListItems, so OriginalPaystubListItems keeps the full list.
            // BasePayStubSelected must be set before this runs.
            PaystubListItems = OriginalPaystubListItems = new(_appUtil.AllPaystubs.Where(x => x.Id != BasePayStubSelected.Id).ToList());
        }

        void SearchTextChanging(object args)
        {
            if (args is TextChangedEventArgs e)
            {
                string searchText = e.NewTextValue;

                // Empty or cleared text restores the full list.
                if (!string.IsNullOrEmpty(searchText) && OriginalPaystubListItems != null)
                {
                    // The match is a case-insensitive substring test on FormattedDate.
                    PaystubListItems = new(OriginalPaystubListItems.Where(x => x.FormattedDate.ToLower().Contains(searchText.ToLower())).ToList());
                }
                else
                    PaystubListItems = OriginalPaystubListItems;
            }
        }

        async void LoadPayStubsToCompare(PayStubModel paystubToCompare)
        {
            // Without a valid session the login page is shown and no navigation happens.
            if (!await _appUtil.HasValidSession())
            {
                await _appUtil.ShowLoginPage();
                return;
            }

            //Compare earlier pay stub to later pay stub.
            var basePayStub = BasePayStubSelected.CheckDate > paystubToCompare.CheckDate;

            // The earlier stub always goes to fromPayStub; when the check dates are equal the base
            // stub is the from side, and the base stub is also passed on its own.
            var navigationParameters = new Dictionary<string, object>
            {
                { "fromPayStub", basePayStub ? paystubToCompare : BasePayStubSelected },
                { "toPayStub", basePayStub ? BasePayStubSelected : paystubToCompare },
                { "basePayStub", BasePayStubSelected }
            };

            await Shell.Current.GoToAsync(nameof(ComparePayStubs), navigationParameters);
        }

        public void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // A missing key leaves BasePayStubSelected null.
            BasePayStubSelected = (query.TryGetValue("selectedPaystub", out var paystub) ? paystub : null) as PayStubModel;
            LoadData();
        }
    }
}
