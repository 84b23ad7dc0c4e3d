/*
 * Drives a page that shows the employee's paperless delivery consents for the current year and
 * lets them turn consents off or open one in detail. LoadData fetches the consents from the pay
 * API, keyed by an id built from the selected client's employee uid and client id. It stores the
 * cutoff date and the list, then splits consent names into electronic and paper groups for the
 * current-delivery tab. Shell navigation enters through ApplyQueryAttributes, which starts
 * Initialize and reloads when asked. Banner visibility depends on a close count persisted in app
 * settings and on whether any consent is active.
 */
using System.Collections.ObjectModel;
using System.Net;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Helpers;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.Services;
using DralaVan.Modules.Pay.Views;
using DralaVan.Shared.Config;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Pay.ViewModels;

public partial class PaperLessDocumentsSummaryViewModel : ViewModelBase, ITapLock, IQueryAttributable
{
    private readonly IActivityIndicator _activityIndicator;
    public TapLockVars TapLockVars { get; set; }

    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAuthenticatedApimClient _mobileAuthApimClient;
    private readonly IPay _paperlessApimService;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAppSettings _appSettings;
    /// <summary>
    /// A consent with this id is exempt from the cutoff-date popup in
    /// ValidateCuttoffDateAndShowBanner.
    /// </summary>
    const int payStatementConsentId = 2;

    [ObservableProperty]
    private bool _refreshData;

    [ObservableProperty]
    private ObservableCollection<PaperLessOptionsModel> _paperLessListItems;

    [ObservableProperty]
    private List<string> _currentYearOptedForElectronic;

    [ObservableProperty]
    private List<string> _currentYearOptedForPapercopies;

    /// <summary>
    /// Mirrors the count persisted in app settings; a value of 3 or more keeps the banner hidden.
    /// </summary>
    [ObservableProperty]
    private int _closeBannerCount;

    /// <summary>
    /// Compared by date only against today to decide whether the cutoff-missed popup opens.
    /// </summary>
    [ObservableProperty]
    private DateTime _paperlessCutoffDate;

    [ObservableProperty]
    private string _paperlessCutoffDateFormatted;

    [ObservableProperty]
    private string _PaperlessCutoffDateTxtwithYear;

    [ObservableProperty]
    private bool _hasPaperlessDocuments;

    [ObservableProperty]
    private bool _hasPaperlessBannerMessage;

    /// <summary>
    /// Holds the retry and no-records flags that LoadData sets on failure or empty data and
    /// RetryCommand resets.
    /// </summary>
    [ObservableProperty]
    private RefreshObject _refreshObj;

    [ObservableProperty]
    bool _isPaperlessElectionTabSelected;

    /// <summary>
    /// Nullable because it is null while the electronic list has never been built.
    /// </summary>
    [ObservableProperty]
    bool? _isElectrincHeaderVisible;

    [ObservableProperty]
    bool? _isPapercopiesHeaderVisible;

    [ObservableProperty]
    bool _isCurrentYearTabSelected;

    /// <summary>
    /// Set by ShowPaperLessDocument and read afterwards by ValidateCuttoffDateAndShowBanner.
    /// </summary>
    PaperLessOptionsModel selectedPaperlessOption { get; set; }

    public ICommand RetryCommand { get; set; }

    public ICommand CloseBannerTapped { get; set; }

    public RelayCommand CutoffDateLearnMoreCommand { get; }

    public ICommand PaperlessElctionsTabSelectedCommand { get; set; }

    public ICommand CurrentDeliveryTabSelectedCommand { get; set; }
    public PaperLessDocumentsSummaryViewModel(
        IAppUtil appUtil,
        IAuthenticatedApimClient mobileAuthApimClient,
        IAlertsHelper alertsHelper,
        IMobileAuthHcmClient mobileAuthHcmClient,
        ILogger logger,
        IAppSettings appSettings, IActivityIndicator activityIndicator)
    {
        _activityIndicator = activityIndicator;
        _appUtil = appUtil;
        _mobileAuthApimClient = mobileAuthApimClient;
        _alertsHelper = alertsHelper;
        _appSettings = appSettings;

        IsPaperlessElectionTabSelected = true;

        RefreshObj = new()
        {
            DataRefresh = false,
            IsNoRecordsTextVisible = true
        };
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _logger = logger;
        // Restores the two flags a failed LoadData changes; it does not itself request data.
        RetryCommand = new Command(async () =>
        {
            RefreshObj.IsNoRecordsTextVisible = true;
            RefreshObj.DataRefresh = false;
        });
        // The service is created once and reused for both the fetch and the submit calls.
        _paperlessApimService = _mobileAuthApimClient.CreateService<IPay>();
        CloseBannerTapped = new RelayCommand(CloseBanner);
        // Passing false opens the popup in its informational form rather than as a missed cutoff.
        CutoffDateLearnMoreCommand = new RelayCommand(async () => await showCutoffMissedPopup(false));

        PaperlessElctionsTabSelectedCommand = new Command(async () =>
        {
            IsPaperlessElectionTabSelected = true;
            IsCurrentYearTabSelected = false;
        });

        CurrentDeliveryTabSelectedCommand = new Command(() =>
        {
            IsPaperlessElectionTabSelected = false;
            IsCurrentYearTabSelected = true;
            // The electronic and paper groups are rebuilt from the current list each time this tab
            // is chosen.
            InitPaperlessElectionOptions();
        });
    }

    [RelayCommand]
    private async Task NavigateToPaperlessDetail(PaperLessOptionsModel data)
    {
        await ShowPaperLessDocument(data);
    }

    void CloseBanner()
    {
        // Persisted so the count carries over to later visits; Initialize and ApplyQueryAttributes
        // read it back.
        CloseBannerCount = CloseBannerCount + 1;
        HasPaperlessBannerMessage = false;
        _appSettings.PaperlessOptionsBannerCloseCount = CloseBannerCount;
    }

    async Task ValidateCuttoffDateAndShowBanner()
    {
        // When no option has been selected, the null ConsentId differs from 2, so the date check
        // still applies; the popup opens only once today's date is strictly after the cutoff date.
        if (selectedPaperlessOption?.ConsentId != payStatementConsentId && DateTime.Now.Date > PaperlessCutoffDate.Date)
        {
            await showCutoffMissedPopup(true);
        }
    }

    async Task showCutoffMissedPopup(bool isCutoffMissed = false)
    {
        // If the tap lock cannot be taken, nothing opens, which stops repeated taps from stacking
        // popups.
        if (!this.AcquireTapLock())
        {
            return;
        }

        Dictionary<string, object> PaperlessCutoffMissedPopup = new()
        {
            { "IsCutoffMissed", isCutoffMissed}
        };

        // The popup receives IsCutoffMissed as its only query value.
        await Shell.Current.GoToAsync("PaperlessCutoffMissedPopup", PaperlessCutoffMissedPopup);
    }

    public async void Initialize()
    {
        try
        {
            await LoadData();

            // Read after the load so the banner decision below sees the freshly loaded list.
            CloseBannerCount = _appSettings.PaperlessOptionsBannerCloseCount;

            if (PaperLessListItems != null)
            {
                // For example, a count of 2 with no consented item shows the banner, while a count
                // of 3 or any consented item hides it.
                if (CloseBannerCount >= 3 || PaperLessListItems.Any(x => x.HasConsented == true))
                {
                    HasPaperlessBannerMessage = false;
                    return;
                }
            }
            // Also reached when the list is null after a failed or empty load.
            HasPaperlessBannerMessage = true;
        }
        catch (Exception ex)
        {
            // Initialize is async void, so exceptions are caught and logged here instead of
            // reaching the caller.
            _logger.ReportException(ex);
        }
    }

    private async Task ShowPaperLessDocument(PaperLessOptionsModel paperlessDocument)
    {
        try
        {
            selectedPaperlessOption = paperlessDocument;

            // A consented item asks for confirmation to disable it; an unconsented item goes to
            // the detail page.
            if (paperlessDocument.HasConsented == true)
            {
                if (await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("DisablePaperlessTitle"),
                    TextHelper.GetText("DisablePaperlessOptionText"), TextHelper.GetText("DisablePaperless"), TextHelper.GetText("CancelText")))
                {
                    // The flag is cleared before submitting because the model itself is the
                    // request body.
                    paperlessDocument.HasConsented = false;
                    var paperlessApimResponse = await _paperlessApimService.SubmitPaperlessDocuments(EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid, _appUtil.SelectedClient.ClientId).ToString(), paperlessDocument);

                    if (paperlessApimResponse.StatusCode == HttpStatusCode.OK)
                    {
                        // Reloads the list so the UI reflects the change, then checks the cutoff
                        // against the selected option.
                        await LoadData();
                        await ValidateCuttoffDateAndShowBanner();
                        return;
                    }
                    else
                    {
                        // Not disabled: the option stays consented.
                        paperlessDocument.HasConsented = true;
                        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Zallaria"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
                        return;
                    }
                }
                // Cancelling the alert leaves the consent unchanged and does not navigate.
                return;
            }

            // Strips every period from the header before the detail page shows it; this changes
            // the item held in the list too.
            paperlessDocument.ContentHeader = paperlessDocument?.ContentHeader?.Replace(".", "");
            Dictionary<string, object> PaperLessDocumentsDetailsQuery = new()
            {
                { "consentId", paperlessDocument.ConsentId },
                { "paperlessDoc", paperlessDocument }
            };

            // The detail page gets both the consent id and the model instance.
            await Shell.Current.GoToAsync("PaperLessDocumentsDetails", PaperLessDocumentsDetailsQuery);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    internal async Task LoadData()
    {
        try
        {
            // Cleared up front so the list stays hidden until a successful response proves there
            // is data.
            HasPaperlessDocuments = false;

            // Requests consents for the current calendar year, passed as a four-digit string.
            var paperlessApimResponse = await _paperlessApimService.GetPaperlessDocuments(
                EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid.Value, _appUtil.SelectedClient.ClientId).ToString(), DateTime.Now.Year.ToString());

            if (paperlessApimResponse.StatusCode == HttpStatusCode.OK)
            {
                var paperlessDocumentList = await ServiceHelper<EmployeeConsentData>.ReadResponse(paperlessApimResponse);

                if (paperlessDocumentList.EmployeeConsents != null &&
                    paperlessDocumentList.EmployeeConsents.Any())
                {
                    PaperlessCutoffDate = paperlessDocumentList.CutoffDate;
                    // Produces a full month name, a two-digit day and a four-digit year.
                    PaperlessCutoffDateFormatted = paperlessDocumentList.CutoffDate.ToString("MMMM dd, yyyy");
                    PaperlessCutoffDateTxtwithYear = string.Format(TextHelper.GetText("CutoffDateWithYear"), DateTime.Now.Year);

                    // Stamps each consent with the same employee id used for the request, so a
                    // later submit of that item carries it.
                    paperlessDocumentList.EmployeeConsents.ToList().ForEach(x =>
                        x.employeeId = EmployeeIdHelper.NewGuid(_appUtil.SelectedClient.EmployeeUid.Value, _appUtil.SelectedClient.ClientId).ToString());
                    HasPaperlessDocuments = true;
                    PaperLessListItems = new ObservableCollection<PaperLessOptionsModel>(paperlessDocumentList.EmployeeConsents);
                    InitPaperlessElectionOptions();
                }
                else
                {
                    HasPaperlessDocuments = false;
                    PaperLessListItems = null;
                    // An empty but successful response shows the no-data state without switching
                    // on retry.
                    RefreshObj.IsNoDataFound = true;
                }
            }
            else
            {
                HasPaperlessDocuments = false;
                PaperLessListItems = null;
                // A non-OK status switches to the retry state; RetryCommand later reverses these
                // two flags.
                RefreshObj.DataRefresh = true;
                RefreshObj.IsNoRecordsTextVisible = false;
            }
        }
        catch (Exception ex)
        {
            // Any exception during the fetch or parse ends in the same retry state as a non-OK
            // status.
            HasPaperlessDocuments = false;
            PaperLessListItems = null;
            RefreshObj.DataRefresh = true;
            RefreshObj.IsNoRecordsTextVisible = false;
            _logger.ReportException(ex);
        }
    }

    private void InitPaperlessElectionOptions()
    {
        try
        {
            // With a null or empty list the previous groups are kept, and the header flags below
            // are recomputed from them.
            if (PaperLessListItems != null && PaperLessListItems.Any())
            {
                // For example, item A consented for the current year and item B not gives an
                // electronic group of A and a paper group of B, so both headers show.
                CurrentYearOptedForElectronic = PaperLessListItems.Where(x => x.hasConsentedForCurrentYear)?.Select(x => x.ConsentName)?.ToList();
                CurrentYearOptedForPapercopies = PaperLessListItems.Where(x => !x.hasConsentedForCurrentYear)?.Select(x => x.ConsentName)?.ToList();
            }

            // Stays null, not false, when the group has never been built.
            IsElectrincHeaderVisible = CurrentYearOptedForElectronic?.Any();
            IsPapercopiesHeaderVisible = CurrentYearOptedForPapercopies?.Any();
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
        }
    }

    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Initialize is not awaited, so its load and banner setup run alongside the steps below.
        Initialize();

        query.TryGetValue("RefreshData", out object useranswer);
        // A missing key counts as false; a value that is not a bool throws when cast.
        RefreshData = (bool)(useranswer ?? false);

        if (RefreshData)
        {
            await LoadData();
            await ValidateCuttoffDateAndShowBanner();
        }

        // Repeats Initialize's banner rule after the optional reload so the banner reflects the
        // newest list.
        if (CloseBannerCount >= 3 || (PaperLessListItems != null && PaperLessListItems.Any(x => x.HasConsented == true)))
        {
            HasPaperlessBannerMessage = false;
        }
        else
        {
            HasPaperlessBannerMessage = true;
        }
    }
}
