/*
 * Loads the pay rates for the current employee of the selected client through a pay service
 * created from the authenticated client. The full response is kept, and only the rates in effect
 * today are exposed for binding. Initialize starts the load. Failures and empty results clear
 * HasPayrates and set RefreshObj flags that pick either a retry state or a no-data state.
 * Selecting a rate navigates to the details route with the stored rates for that sequence.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.Pay;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using DralaVan.Shared;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class MyPayratesViewModel : ViewModelBase
    {
        private readonly IAuthenticatedApimClient _mobileAuthApimClient;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IPay _payService;
        [ObservableProperty] private RefreshObject _refreshObj;

    [ObservableProperty] private ObservableCollection<Payrate> _myPayrates;
        /// <summary>
        /// Holds the unfiltered response; NavigateToPayrateDetails reads it, so a load must have
        /// filled it before a selection.
        /// </summary>
        private List<Payrate> _payrates;

        [ObservableProperty]
        private bool _hasPayrates;

        public MyPayratesViewModel(IAppUtil appUtil,ILogger logger,IAuthenticatedApimClient mobileAuthApimclient)
        {
            _appUtil = appUtil;
            _logger = logger;
            _mobileAuthApimClient = mobileAuthApimclient;
            _payService = _mobileAuthApimClient.CreateService<IPay>();

            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true,
            };

        }

        [RelayCommand]
        public async Task NavigateToPayrateDetails(Payrate selectedPayrate)
        {
            var navigationParameter = new Dictionary<string, object>
            {
                { "MyPayrate", _payrates.Where(x=>x.sequence==selectedPayrate.sequence).ToList()},
                {"isEmployeeFlow",true }
            };
            await Shell.Current.GoToAsync(nameof(RouteConstants.PayrateDetails), navigationParameter);
        }

        /// <summary>
        /// Callers cannot await this; LoadData catches its own exceptions.
        /// </summary>
        public async void Initialize()
        {
            await LoadData();
        }

        #region Methods
        private async Task LoadData()
        {
            try
            {
                HasPayrates = false;     
                // If EmployeeUid is null, Value throws and the catch below leaves the view in the
                // retry state.
                var payrateResponse = await _payService.GetPayrates(_appUtil.SelectedClient.CompanyId, _appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid.Value); 
                if (payrateResponse.IsSuccessStatusCode)
                {
                    _payrates = await ServiceHelper<List<Payrate>>.ReadResponse(payrateResponse);
                    if (_payrates != null && _payrates.Any())
                    {
                        HasPayrates = true;
                        // Compares dates only, inclusive at both ends, so a rate ending today
                        // still shows. HasPayrates follows the unfiltered list, so it can be true
                        // while this collection is empty.
                        MyPayrates = new(_payrates.Where(x => x.effectiveStartDate.Date <= DateTime.Now.Date && x.effectiveEndDate.Date >= DateTime.Now.Date).ToList());
                    }
                    else
                    {
                        HasPayrates = false;
                        // A successful but empty reply shows no-data rather than offering a
                        // refresh.
                        RefreshObj.DataRefresh = false;
                        RefreshObj.IsNoDataFound = true;
                    }
                }
                else
                {
                    HasPayrates = false;
                    // A failed status offers a refresh instead of the no-data message.
                    RefreshObj.DataRefresh = true;
                    RefreshObj.IsNoDataFound = false;
                }
            }
            catch (Exception ex)
            {
                HasPayrates = false;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoDataFound = false;
                _logger.ReportException(ex);
            }
        }

        #endregion
    }
}
