/*
 * Backs a tax page with a withholding-elections tab and a tax-documents tab. OnNavigatedTo runs
 * the privilege checks first and then awaits, one after another, the withholding load, the
 * document load and the TurboTax banner configuration. The loaded document list is kept unfiltered
 * so that search can rebuild the visible list from it and restore it when the text is cleared.
 * Tapping a document asks the server whether a step-up challenge is needed before routing, and
 * tapping an election routes with that election as a parameter; both first pass AcquireTapLock.
 * The load and navigation methods catch exceptions, report them to the logger and set view flags
 * instead of rethrowing.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Views;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Views;
using Newtonsoft.Json;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;
using IWebView = DralaVan.Shared.PlatformInterfaces.IWebView;

namespace DralaVan.Modules.Pay.ViewModels
{
    public partial class TaxDocumentsSummaryViewModel : ViewModelBase, ITapLock
    {
        private readonly IActivityIndicator _activityIndicator;
        private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
        private readonly IAuthenticatedApimClient _mobileAuthApimClient;
        private readonly IAlertsHelper _alertsHelper;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        private readonly IWebView _webView;
        /// <summary>
        /// Unfiltered documents from the last load that found any. Search filters from it and an
        /// empty search restores it; while it is null, every search leaves the visible list null.
        /// </summary>
        private ObservableCollection<TaxDocumentModel> _originalTaxDocumentsListItems;
        /// <summary>
        /// Assigned only when GetTurboTaxDateRange gets a success response.
        /// </summary>
        private TurboTaxConfiguration _turboTaxConfiguration;
        /// <summary>
        /// Two IPay instances built from different clients: the APIM-based one serves withholding
        /// elections and the TurboTax date range, and the HCM-based one serves documents and the
        /// challenge check.
        /// </summary>
        private IPay _payAndTaxesService;
        private IPay _payService;

        /// <summary>
        /// Holds the list's status flags: DataRefresh is raised after a failed document load, and
        /// the no-records flags are cleared only when documents arrive.
        /// </summary>
        [ObservableProperty] RefreshObject _refreshObj;
        [ObservableProperty] private bool _hasTaxDocuments;

        [ObservableProperty]
        private bool _hasTaxWithholding;

        [ObservableProperty]
        private bool _isTurboTaxAdValid;

        public TapLockVars TapLockVars { get; set; }
        [ObservableProperty]
        ObservableCollection<TaxDocumentModel> _taxDocumentsListItems;
        [ObservableProperty]
        ObservableCollection<EmployeeTax> _employeeWithholdingElections;
        public ICommand RetryCommand { get; set; }
        public ICommand SearchTextChangedCommand { get; }
        public RelayCommand NavigateTurboTaxCommand { get; }
        public RelayCommand<TaxDocumentModel> NavigateCommand { get; }

        [ObservableProperty]
        private bool _isWithholdingSelected;

        [ObservableProperty]
        private bool _isTaxViewSelected;

        [ObservableProperty]
        private bool _isTaxWithholdingTabEnabled;

        [ObservableProperty]
        private bool _isViewTaxEnabled;

        [ObservableProperty]
        private bool _isTaxWithholdingEnabled;

        public ICommand WithholdingViewCommand { get; set; }
        public ICommand TaxViewCommand { get; set; }

        public RelayCommand<EmployeeTax> NavigateWithholdingTaxCommand { get; }

        public TaxDocumentsSummaryViewModel(IAppUtil appUtil, IAlertsHelper alertsHelper, IMobileAuthHcmClient mobileAuthHcmClient, IAuthenticatedApimClient mobileAuthApimclient, ILogger logger, IActivityIndicator activityIndicator, IWebView webView)
        {
            _activityIndicator = activityIndicator;
            _appUtil = appUtil;
            _alertsHelper = alertsHelper;
            _mobileAuthHcmClient = mobileAuthHcmClient;
            _mobileAuthApimClient = mobileAuthApimclient;
            _logger = logger;
            _webView = webView;
            // The handler takes object and re-checks the argument type, so any other argument is
            // ignored.
            SearchTextChangedCommand = new Command<TextChangedEventArgs>(args => SearchTextChanging(args));

            _payAndTaxesService = _mobileAuthApimClient.CreateService<IPay>();
            _payService = _mobileAuthHcmClient.CreateService<IPay>();

            // Initial state before any load: the no-records text shows and no retry state is set.
            RefreshObj = new()
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true,
            };

            NavigateTurboTaxCommand = new RelayCommand(NavigateTurboTax);
            NavigateWithholdingTaxCommand = new RelayCommand<EmployeeTax>(async (args) => await ViewWithholdingTaxDetails(args));

            // Resets the flags to their initial values and reloads only the documents; withholding
            // elections and the TurboTax banner are not fetched again.
            RetryCommand = new Command(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadData();
            });

            NavigateCommand = new RelayCommand<TaxDocumentModel>(ShowTaxDocument);

            // The two tab commands always set the selection flags to opposite values.
            WithholdingViewCommand = new Command(() =>
            {
                IsWithholdingSelected = true;
                IsTaxViewSelected = false;
            });

            TaxViewCommand = new Command(() =>
            {
                IsWithholdingSelected = false;
                IsTaxViewSelected = true;
            });
        }

        /// <summary>
        /// Does nothing when the user lacks HasViewTaxDocuments, so the flags keep their prior
        /// values. There are three outcomes: documents found; an OK response with a null or empty
        /// body, which marks no data found; and a non-OK status or an exception, which raises
        /// DataRefresh so the view can offer Retry.
        /// </summary>
        private async Task LoadData()
        {
            try
            {
                if (_appUtil.AuthorizedAccess.HasViewTaxDocuments)
                {
                    // Cleared before the request, so document content stays hidden while the call
                    // is in flight.
                    HasTaxDocuments = false;

                    var taxDocumentsResponse = await _payService.GetTaxDocuments(
                    _appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid!.Value);

                    // Only an exact 200 counts here, while the withholding load accepts any 2xx
                    // status.
                    if (taxDocumentsResponse.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var taxDocuments = await ServiceHelper<List<TaxDocumentModel>>.ReadResponse(taxDocumentsResponse);

                        if (taxDocuments != null && taxDocuments.Any())
                        {
                            HasTaxDocuments = true;
                            RefreshObj.IsNoRecordsTextVisible = false;
                            // Both fields point at the same collection. Filtering assigns a new
                            // collection to TaxDocumentsListItems, so the original is never
                            // changed.
                            TaxDocumentsListItems = _originalTaxDocumentsListItems = new ObservableCollection<TaxDocumentModel>(taxDocuments);
                        }
                        else
                        {
                            HasTaxDocuments = false;

                            // Keeps the withholding tab unselected for users who cannot start the
                            // tax workflow.
                            if (!_appUtil.AuthorizedAccess.HasInitiateTaxWorkflow)
                            {
                                IsWithholdingSelected = false;
                            }

                            TaxDocumentsListItems = null;
                            RefreshObj.IsNoDataFound = true;
                        }
                    }
                    else
                    {
                        HasTaxDocuments = false;
                        TaxDocumentsListItems = null;
                        RefreshObj.DataRefresh = true;
                        RefreshObj.IsNoRecordsTextVisible = false;
                    }
                }
            }
            catch (Exception e)
            {
                HasTaxDocuments = false;
                TaxDocumentsListItems = null;
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Runs only with HasInitiateTaxWorkflow. A failed status or an empty body leaves
        /// HasTaxWithholding false and leaves EmployeeWithholdingElections with whatever it held
        /// before.
        /// </summary>
        private async Task LoadStateAndFederalTaxesData()
        {
            try
            {
                if (_appUtil.AuthorizedAccess.HasInitiateTaxWorkflow)
                {
                    HasTaxWithholding = false;

                    HttpResponseMessage employeeTaxesResponse;

                    employeeTaxesResponse = await _payAndTaxesService.GetEmployeeStateAndFederalTaxes(
                        _appUtil.SelectedClient.ClientId, _appUtil.SelectedClient.EmployeeUid!.Value);

                    if (employeeTaxesResponse.IsSuccessStatusCode)
                    {
                        var employeeTaxes = await ServiceHelper<ObservableCollection<EmployeeTax>>.ReadResponse(employeeTaxesResponse);

                        if (employeeTaxes != null && employeeTaxes.Any())
                        {
                            HasTaxWithholding = true;
                            // Keeps only the FWH and SWH entries; with three elections typed FWH,
                            // SWH and something else, two remain. HasTaxWithholding is already
                            // true even if the filter leaves none.
                            EmployeeWithholdingElections = new ObservableCollection<EmployeeTax>(employeeTaxes?.Where(x => x.Type == "FWH" || x.Type == "SWH"));
                        }
                    }
                }
                else
                {
                    HasTaxWithholding = false;
                }
            }
            catch (Exception e)
            {
                HasTaxWithholding = false;
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Trace of the cases. With both permissions the tab is enabled and the withholding tab is
        /// selected. With only the workflow permission, IsTaxWithholdingEnabled is set and the
        /// withholding tab is still selected. With only view permission, just IsViewTaxEnabled is
        /// set and nothing is selected. IsTaxViewSelected is never set here.
        /// </summary>
        private void ValidatePrivChecks()
        {
            try
            {
                IsTaxWithholdingTabEnabled = _appUtil.AuthorizedAccess.HasInitiateTaxWorkflow && _appUtil.AuthorizedAccess.HasViewTaxDocuments;

                if (!IsTaxWithholdingTabEnabled)
                {
                    IsTaxWithholdingEnabled = _appUtil.AuthorizedAccess.HasInitiateTaxWorkflow;

                    if (!IsTaxWithholdingEnabled)
                    {
                        IsViewTaxEnabled = _appUtil.AuthorizedAccess.HasViewTaxDocuments;
                    }
                }

                IsWithholdingSelected = IsTaxWithholdingTabEnabled || IsTaxWithholdingEnabled;
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        private void NavigateTurboTax()
        {
            _logger.TrackEvent("User clicked on TurboTax banner");

            // The banner link opens only when the configured URL is non-blank.
            if (!string.IsNullOrWhiteSpace(_turboTaxConfiguration.MobileBannerUrl))
            {
                _webView.LoadWebView(_turboTaxConfiguration.MobileBannerUrl);
            }
        }

        private async Task ViewWithholdingTaxDetails(EmployeeTax employeeTax)
        {
            // The tap lock is taken before the null check, so a null election still goes through
            // the lock.
            if (!this.AcquireTapLock())
            {
                return;
            }

            if (employeeTax != null)
            {
                if (employeeTax.Type == "FWH")
                {
                    _logger.TrackEvent("Pay & Taxes - User clicked on Federal tax withholding option");
                }
                else
                {
                    // State withholding events include the election's Code in the event text.
                    _logger.TrackEvent("Pay & Taxes - User clicked on " + employeeTax.Code + " State tax withholding option");
                }

                // The destination route receives the whole election object under this key.
                Dictionary<string, object> navigationParams = new()
                {
                    { "employeeTaxDetail", employeeTax }
                };

                await Shell.Current.GoToAsync("WithholdingTaxDetail", navigationParams);
            }

        }
        private void SearchTextChanging(object args)
        {
            if (args is TextChangedEventArgs textChangedEventArgs)
            {
                var searchText = textChangedEventArgs.NewTextValue;

                // Matches the search text as a substring of the year's digits. Searching "02"
                // keeps both 2020 and 2002, and "2" keeps every year containing a 2. Null or empty
                // text restores the full list.
                if (!string.IsNullOrEmpty(searchText) && _originalTaxDocumentsListItems != null)
                {
                    TaxDocumentsListItems = new ObservableCollection<TaxDocumentModel>(
                        _originalTaxDocumentsListItems.Where(e => e.Year.ToString().Contains(searchText.ToLower())).ToList()
                    );
                }
                else
                {
                    TaxDocumentsListItems = _originalTaxDocumentsListItems;
                }
            }
        }

        /// <summary>
        /// Runs as async void, so every failure must be caught here. The catch block also hides the
        /// activity indicator, because an exception can skip the hide that follows the await.
        /// </summary>
        private async void ShowTaxDocument(TaxDocumentModel taxDocument)
        {
            try
            {
                if (!this.AcquireTapLock())
                {
                    return;
                }

                _activityIndicator.ShowActivityIndicator();
                // The same parameters go to both possible routes: the document's id, download URL,
                // file name and the HCM service-client value.
                Dictionary<string, object> navigationParams = new()
                {
                    { "documentId", taxDocument.UniqueId },
                    { "documentUrl", taxDocument.DownloadUrl },
                    { "documentName", taxDocument.FileName },
                    { "serviceClient", Shared.Enums.ServiceClients.MobileAuthHcmClient },
                };

                var shouldChallengeResponse = await _payService.ShouldChallenge();
                
                // Hidden as soon as the challenge call returns, before either navigation or the
                // error alert.
                _activityIndicator.HideActivityIndicator();

                if ( shouldChallengeResponse.IsSuccessStatusCode)
                {
                    // The body is read as a JSON boolean. True sends the user to the StepUpCode
                    // route first, and false opens the DocumentPdf page directly.
                    var shouldChallenge = JsonConvert.DeserializeObject<bool>(await shouldChallengeResponse.Content.ReadAsStringAsync());

                    if (shouldChallenge)
                    {
                        await Shell.Current.GoToAsync("StepUpCode", navigationParams);
                    }
                    else
                    {
                        await Shell.Current.GoToAsync(nameof(DocumentPdf), navigationParams);
                    }
                }
                else
                {
                    // A non-success challenge response shows an alert and does not navigate.
                    await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), 
                        TextHelper.GetText("ShouldChallengeError"), ResourceHelper.GetText("Ok"));
                }
            }
            catch (Exception e)
            {
                _activityIndicator.HideActivityIndicator();
                _logger.ReportException(e);
            }
        }

        private async Task GetTurboTaxDateRange()
        {
            try
            {
                // On a failed status the configuration stays as it was and the banner visibility
                // is not recalculated.
                var turboTaxConfigurationResponse = await _payAndTaxesService.GetTurboTaxDateRange();
                if (turboTaxConfigurationResponse.IsSuccessStatusCode)
                {
                    _turboTaxConfiguration = await ServiceHelper<TurboTaxConfiguration>.ReadResponse(turboTaxConfigurationResponse);
                    SetTurboTaxAdBannerVisibility();
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
        }

        private void SetTurboTaxAdBannerVisibility()
        {
            // Compares dates only, inclusive at both ends and in local time. If StartDate and
            // EndDate both fall on today, the banner is still valid whatever their time parts.
            IsTurboTaxAdValid = _turboTaxConfiguration.StartDate.Date <= DateTime.Now.Date && _turboTaxConfiguration.EndDate.Date >= DateTime.Now.Date;
        }

        /// <summary>
        /// Privilege checks run first, so IsWithholdingSelected is already set before LoadData may
        /// clear it. The three loads are awaited in sequence, so a slow withholding call delays the
        /// documents.
        /// </summary>
        public async Task OnNavigatedTo()
        {
            ValidatePrivChecks();
            await LoadStateAndFederalTaxesData();
            await LoadData();
            await GetTurboTaxDateRange();
        }
    }
}
