/*
 * Drives a page that compares two pay stubs from a shared pay-stub history and lists the
 * line-by-line variances between them. LoadData is the entry point. It either picks a default
 * first and last stub and default filter flags, fetching variances into the shared
 * CompareTo.Current cache when none are cached, or restores the stubs and flags saved by an
 * earlier comparison. FilteredPaystubItemsVariance narrows SourceData by the five filter flags,
 * and PaystubItems groups the result under each stub's pay-period dates for the view. Selections
 * and flags are written back to CompareTo.Current so a later visit can restore them.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Pay.Models;

namespace DralaVan.Modules.Pay.ViewModels;

public partial class ComparePayStubsViewModel : BaseViewModel
{
    private readonly IAppDataStore _appDataStore;
    private readonly IPaystubRestService _payStubsService;
    [ObservableProperty]
    private bool _viewContents;
    [ObservableProperty]
    private ObservableCollection<PaystubHistoryItem> _paychecksHistory;
    /// <summary>
    /// Index of FromPaystub within PaychecksHistory. It is set only when a saved comparison is
    /// restored, and it is 0 when the stub is not found there.
    /// </summary>
    [ObservableProperty]
    private int _startDate;
    /// <summary>
    /// Index of ToPaystub within PaychecksHistory, following the same rules as StartDate.
    /// </summary>
    [ObservableProperty]
    private int _endDate;
    [ObservableProperty]
    private PaystubHistoryItem _fromPaystub;
    [ObservableProperty]
    private PaystubHistoryItem _toPaystub;
    [ObservableProperty]
    private bool _missingItems;
    [ObservableProperty]
    private bool _moreItems;
    [ObservableProperty]
    private bool _onlyPositive;
    [ObservableProperty]
    private bool _onlyNegative;
    [ObservableProperty]
    private bool _onlyModified;
    /// <summary>
    /// After LoadData this holds the same list as the shared variance cache.
    /// FilteredPaystubItemsVariance works on a copy of it and does not change it.
    /// </summary>
    [ObservableProperty]
    private List<PaystubItemVariance> _sourceData;

    /// <summary>
    /// True when at least one of the five filter flags is off. Because it is computed, LoadData
    /// raises its change notification explicitly.
    /// </summary>
    public bool NoSavedItems => MissingItems == false || MoreItems == false || OnlyPositive == false ||
                                OnlyNegative == false || OnlyModified == false;

    #region Person

    [ObservableProperty] private bool _isBusy;

    #endregion

    /// <summary>
    /// Rebuilt on every read, so raising a change notification makes the view read fresh groups.
    /// The first group is headed by the pay-period dates of the From stub's pay grouping with
    /// NetworkID 1 and holds filtered variances whose From side is in the details group. The second
    /// group does the same for the To side. With no SourceData, both groups get a null item list.
    /// </summary>
    public ObservableCollection<Grouping<string, PaystubItemVariance>> PaystubItems => new()
    {
        new Grouping<string, PaystubItemVariance>(
            $"{(PaychecksHistory?.FirstOrDefault(x => x.ID == FromPaystub?.ID)?.PayGroupings.FirstOrDefault(x => x.NetworkID == 1))?.PayPeriodDates}",
            FilteredPaystubItemsVariance()?.Where(x =>
                x.FromPaystub?.Group == BenefitKeys.DetailsKey)),
        new Grouping<string, PaystubItemVariance>(
            $"{(PaychecksHistory?.FirstOrDefault(x => x.ID == ToPaystub?.ID)?.PayGroupings.FirstOrDefault(x => x.NetworkID == 1))?.PayPeriodDates}",
            FilteredPaystubItemsVariance()?.Where(x =>
                x.ToPaystub?.Group == BenefitKeys.DetailsKey)),
    };

    /// <summary>
    /// IsBusy is worked out once here from the current person and user.
    /// </summary>
    public ComparePayStubsViewModel(IAppDataStore appDataStore, IPaystubRestService payStubsService)
    {
        _appDataStore = appDataStore;
        _payStubsService = payStubsService;
        GetPersonIsBusy();
    }

    public async Task LoadData()
    {
        // Content is shown only when the network check finds a connection.
        ViewContents = !await CheckMissingNetworkConnection();
        // With no saved comparison, defaults are chosen instead of restored.
        if (CompareTo.Current.ComparePayStubsHistoryVariances == null)
        {
            PaychecksHistory = CompareTo.Current.PaychecksHistory;
            FilterOutPaystubItems();
            // Variances are fetched only when none are cached, including when the list is null.
            if (CompareTo.Current.PaystubItemsVariance == null || CompareTo.Current.PaystubItemsVariance.Count <= 0)
                await Refresh();

            // Runs after Refresh, so these default flags replace the flags Refresh reads back from
            // the saved comparison.
            GetIndexesForPaystubs();
        }
        else
        {
            SetSelectedItemsFromCompareView();
        }

        // Assigned after any fetch, so variances fetched by Refresh above reach the filtered list.
        SourceData = CompareTo.Current.PaystubItemsVariance;
        if (FromPaystub != null && ToPaystub != null)
        {
            // Once both stubs are known, the variance cache and the selections with their flags
            // are persisted.
            await CompareTo.Current.SavePaystubItemsVarianceByID();
            await CompareTo.Current.SaveComparePayStubsHistoryVariances(FromPaystub, ToPaystub, MissingItems,
                MoreItems, OnlyPositive, OnlyNegative, OnlyModified);
        }

        ShowInsightLabel();
        // Both properties are computed, so the view must be told to read them again after the
        // flags and data change.
        OnPropertyChanged(nameof(PaystubItems));
        OnPropertyChanged(nameof(NoSavedItems));
    }

    /// <summary>
    /// Restores a saved comparison. It looks up the saved entry whose From stub matches FromPaystub
    /// and the entry whose To stub matches ToPaystub, and keeps the current stub when no entry
    /// matches. Filter flags come only from the From match and are false when there is none. When
    /// no variances are cached, the default flags are used instead.
    /// </summary>
    private void SetSelectedItemsFromCompareView()
    {
        PaychecksHistory = CompareTo.Current.PaychecksHistory;
        FilterOutPaystubItems();
        if (CompareTo.Current.PaystubItemsVariance == null)
            GetIndexesForPaystubs();
        else
        {
            var priorPayCheck = CompareTo.Current.ComparePayStubsHistoryVariances.FirstOrDefault(x =>
                x.FromPaystub?.ID == FromPaystub.ID);
            var currentPayCheck = CompareTo.Current.ComparePayStubsHistoryVariances.FirstOrDefault(x =>
                x.ToPaystub?.ID == ToPaystub.ID);
            var compareSelectedPayCheck = new List<Paystub> { priorPayCheck?.FromPaystub, currentPayCheck?.ToPaystub };
            FromPaystub = compareSelectedPayCheck[0] ?? FromPaystub;
            ToPaystub = compareSelectedPayCheck[1] ?? ToPaystub;
            // For a history of five stubs where the To stub is the fourth, EndDate becomes 3. A
            // stub that is not in the list yields 0.
            StartDate = (from i in PaychecksHistory
                where i.ID == FromPaystub?.ID
                select PaychecksHistory.IndexOf(i)).FirstOrDefault();
            EndDate = (from i in PaychecksHistory
                where i.ID == ToPaystub?.ID
                select PaychecksHistory.IndexOf(i)).FirstOrDefault();
            MissingItems = priorPayCheck?.MissingItems == true;
            MoreItems = priorPayCheck?.MoreItems == true;
            OnlyPositive = priorPayCheck?.OnlyPositive == true;
            OnlyNegative = priorPayCheck?.OnlyNegative == true;
            OnlyModified = priorPayCheck?.OnlyModified == true;
        }
    }

    /// <summary>
    /// Fills only empty selections: FromPaystub gets the first history entry and ToPaystub the
    /// last, and existing choices are left alone. With a one-entry history, both point at the same
    /// stub.
    /// </summary>
    private void FilterOutPaystubItems()
    {
        if (PaychecksHistory != null)
        {
            if (PaychecksHistory.FirstOrDefault() != null && FromPaystub == null)
            {
                FromPaystub = PaychecksHistory[0];
            }

            if (PaychecksHistory.LastOrDefault() != null && ToPaystub == null)
            {
                ToPaystub = PaychecksHistory.LastOrDefault();
            }
        }
    }

    /// <summary>
    /// Resets the filter flags to their defaults, which turns every flag on except OnlyModified,
    /// when the history has a non-null first or last entry. Otherwise the flags stay as they are.
    /// </summary>
    private void GetIndexesForPaystubs()
    {
        if (PaychecksHistory != null)
        {
            if (PaychecksHistory.FirstOrDefault() != null)
            {
                MissingItems = true;
                MoreItems = true;
                OnlyPositive = true;
                OnlyNegative = true;
                OnlyModified = false;
            }

            if (PaychecksHistory.LastOrDefault() != null)
            {
                MissingItems = true;
                MoreItems = true;
                OnlyPositive = true;
                OnlyNegative = true;
                OnlyModified = false;
            }
        }
    }

    /// <summary>
    /// Applies the filter flags to a copy of SourceData and returns null when there is no
    /// SourceData. Status codes are compared with fixed markers and with the selected stubs' IDs as
    /// text. For a From stub with ID 12, turning MissingItems off drops items with status "12" and
    /// "Between".
    /// </summary>
    public List<PaystubItemVariance> FilteredPaystubItemsVariance()
    {
        if (SourceData == null)
            return null;
        var filteredPaystubItemsVariance = SourceData.ToList();
        if (MissingItems == false)
            filteredPaystubItemsVariance = filteredPaystubItemsVariance
                .Where(i => i.StatusCode != "Between" && i.StatusCode != FromPaystub?.ID.ToString()).ToList();
        // Removes "-" items, so when it is on, the OnlyNegative filter below has
        // nothing left to remove.
        if (OnlyPositive == true)
            filteredPaystubItemsVariance =
                filteredPaystubItemsVariance.Where(i => i.StatusCode != "-").ToList();
        if (OnlyNegative == true)
            filteredPaystubItemsVariance = filteredPaystubItemsVariance.Where(i => i.StatusCode != "-").ToList();
        // With MoreItems off, items marked Attention and items whose status is the To stub's ID
        // are dropped.
        if (MoreItems == false)
            filteredPaystubItemsVariance = filteredPaystubItemsVariance
                .Where(i => i.Coin != StatusCoin.Attention && i.StatusCode != ToPaystub?.ID.ToString()).ToList();
        // Keeps only items that are neither additions nor failures nor tied to either stub's ID.
        if (OnlyModified == true)
            filteredPaystubItemsVariance = filteredPaystubItemsVariance
                .Where(i => i.StatusCode != "+" && i.StatusCode != StatusCoin.Fail.ToString() &&
                            i.StatusCode != FromPaystub?.ID.ToString() && i.StatusCode != ToPaystub?.ID.ToString()).ToList();
        return filteredPaystubItemsVariance;
    }

    #region Person

    /// <summary>
    /// True only for a business user with no preferred extension who is not a certified trainer.
    /// With no current user the trainer test fails, so the result is false.
    /// </summary>
    protected void GetPersonIsBusy()
    {
        IsBusy = _appDataStore.GetCurrentPersonIdentity().IsBusinessBLE == true &&
                 _appDataStore.GetCurrentUser()?.PreferredExtension == null &&
                 _appDataStore.GetCurrentUser()?.CertifiedTrainer == false;
    }

    #endregion

    /// <summary>
    /// Saves the current selection first, then fetches variances for the two stubs and stores them
    /// in the shared cache. A response without data sets the cache to null. The finally block
    /// clears IsBusy even when the request throws.
    /// </summary>
    protected override async Task Refresh()
    {
        await SaveComparePayStubsVariances();
        if (FromPaystub != null && ToPaystub != null)
        {
            try
            {
                // This busy test leaves out the preferred-extension check used at construction.
                IsBusy = _appDataStore.GetCurrentPersonIdentity().IsBusinessBLE == true &&
                         _appDataStore.GetCurrentUser()?.CertifiedTrainer == false;
                var result = await _payStubsService.GetPaystubVariances(FromPaystub.ID, ToPaystub.ID);
                CompareTo.Current.PaystubItemsVariance = result.Data?.PaystubItemsVariance;
                OnPropertyChanged(nameof(PaystubItems));
            }
            finally
            {
                IsBusy = false;
            }
        }
    }

    /// <summary>
    /// Persists both stubs with the current flags, then reloads the flags from the saved list. A
    /// flag therefore ends up false when no saved entry's From stub matches.
    /// </summary>
    public async Task SaveComparePayStubsVariances()
    {
        if (FromPaystub != null && ToPaystub != null)
        {
            await CompareTo.Current.SaveComparePayStubsHistoryVariances(FromPaystub, ToPaystub, MissingItems,
                MoreItems, OnlyPositive, OnlyNegative, OnlyModified);
            GetCompareSelectedPayStubsFromCompareView();
        }
    }

    private void GetCompareSelectedPayStubsFromCompareView()
    {
        var priorPayCheck =
            CompareTo.Current.ComparePayStubsHistoryVariances?.FirstOrDefault(x =>
                x.FromPaystub?.ID == FromPaystub?.ID);
        var currentPayCheck =
            CompareTo.Current.ComparePayStubsHistoryVariances?.FirstOrDefault(x => x.ToPaystub?.ID == ToPaystub?.ID);
        // A flag is true only when a matching entry exists and has that flag set.
        MissingItems = priorPayCheck is { MissingItems: true };
        MoreItems = priorPayCheck is { MoreItems: true };
        OnlyPositive = priorPayCheck is { OnlyPositive: true };
        OnlyNegative = priorPayCheck is { OnlyNegative: true };
        OnlyModified = priorPayCheck is { OnlyModified: true };
    }

    /// <summary>
    /// Generated as BackToPayStubsCommand. The method is static and uses no instance state.
    /// </summary>
    [RelayCommand]
    private static async Task BackToPayStubs()
    {
        await PageService.NavigateToOrDetailAsync<PaystubsPageViewModel>();
    }

    /// <summary>
    /// Generated as BackToPayStubsHomeCommand. It navigates through Shell by the home pay-stubs
    /// route.
    /// </summary>
    [RelayCommand]
    private Task BackToPayStubsHome()
    {
        return Shell.Current.GoToAsync(PayStubsPageViewModelRoutes.HomePayStubsPath);
    }
}
