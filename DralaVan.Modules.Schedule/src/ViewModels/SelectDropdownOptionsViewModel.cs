/*
 * Backs a picker page that receives its options, earlier picks and display settings as navigation
 * query parameters, then shows the options in pages of twenty that grow as more are requested.
 * OnNavigatedTo must run first: it resets paging, fills the first page and copies earlier picks
 * onto the options. Searching filters the whole option set by name and pauses paging until the
 * text is cleared. Selections live on the option objects themselves, so Back and completion both
 * collect them from the full set and navigate back with the same three parameters.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DralaVan.Shared.ViewModels;
using System.Threading.Tasks;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Logging;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// ViewModel for SelectDropdownOptions.xaml page
/// </summary>
[QueryProperty(nameof(SelectDropdownOptionsViewModel.IsSingleSelect), "isSingleSelect")]
[QueryProperty(nameof(SelectDropdownOptionsViewModel.SelectedItemsList), "selectedItemsList")]
[QueryProperty(nameof(SelectDropdownOptionsViewModel.OriginList), "originList")]
[QueryProperty(nameof(SelectDropdownOptionsViewModel.PageTitle), "pageTitle")]
[QueryProperty(nameof(SelectDropdownOptionsViewModel.CountFormat), "countFormat")]
[QueryProperty(nameof(SelectDropdownOptionsViewModel.SelectByName), "selectByName")]
[QueryProperty(nameof(SelectDropdownOptionsViewModel.IsEmployeePicker), "isEmployeePicker")]
[QueryProperty(nameof(SelectDropdownOptionsViewModel.IsColorPicker), "isColorPicker")]
public partial class SelectDropdownOptionsViewModel : ViewModelBase, DralaVan.Shared.Interfaces.ITapLock
{
    #region Fields
    private DralaVan.Shared.Logging.ILogger _logger;
    /// <summary>
    /// True only while the search box holds text; LoadMoreItemsData does nothing then, so a
    /// filtered result is never padded with unfiltered pages.
    /// </summary>
    internal bool _isInSearchMode = false;
    /// <summary>
    /// PAGE_NUMBER counts the pages already shown; both values are reset in OnNavigatedTo.
    /// </summary>
    private int PAGE_SIZE = 20;
    private int PAGE_NUMBER = 1;
    #endregion

    #region Properties
    /// <summary>
    /// Full option set from navigation; search, selection and the returned result all read it,
    /// while DropdownItems holds only the visible part.
    /// </summary>
    [ObservableProperty] public ObservableCollection<DropdownModel> _originList = new ObservableCollection<DropdownModel>();
    /// <summary>
    /// Only IsSelected is read from these; matching is done against OriginList in
    /// CheckSelectedItems.
    /// </summary>
    [ObservableProperty] public ObservableCollection<DropdownModel> _selectedItemsList = new ObservableCollection<DropdownModel>();
    [ObservableProperty] public ObservableCollection<DropdownModel> _dropdownItems = new ObservableCollection<DropdownModel>();
    [ObservableProperty] public string _pageTitle;
    /// <summary>
    /// Composite format whose first placeholder receives a count; string.Format throws if it is
    /// null, so it must be supplied before OnNavigatedTo.
    /// </summary>
    [ObservableProperty] public string _countFormat;
    [ObservableProperty] public string _searchItemsCount;
    [ObservableProperty] public bool _isSingleSelect;
    [ObservableProperty] public bool _selectByName;
    [ObservableProperty] public bool _isEmployeePicker;
    [ObservableProperty] public bool _isColorPicker;
    /// <summary>
    /// Required by ITapLock.
    /// </summary>
    public DralaVan.Shared.Models.TapLockVars TapLockVars { get; set; }
    #endregion

    #region Commands
    public ICommand GoBackCommand { get; set; }
    #endregion

    #region Constructor
    /// <summary>
    /// Constructor for SelectDropdownOptionsViewModel. To be used from the XAML
    /// </summary>
    public SelectDropdownOptionsViewModel(DralaVan.Shared.Logging.ILogger logger)
	{
        _logger = logger;

        GoBackCommand = new Command(PerformBack);
    }
    #endregion

    #region Helper Methods
    /// <summary>
    /// Appends the next page only when the current page count has been reached. With 45 options:
    /// first call takes items 20–39 (takeCount 25, capped at 20) and sets PAGE_NUMBER to 2; second
    /// takes 40–44; a third stops because 45 &lt; 60.
    /// </summary>
    internal void LoadMoreItemsData()
    {
        try
        {
            if (OriginList.Count >= PAGE_SIZE * PAGE_NUMBER && !_isInSearchMode)
            {
                var stackContinue = PAGE_SIZE * PAGE_NUMBER;
                var takeCount = OriginList.Count - stackContinue;
                //continue stacking the items
                var items = (from e in OriginList.Skip(DropdownItems.Count).Take(takeCount <= PAGE_SIZE ? takeCount : PAGE_SIZE) select e).ToList();
                PAGE_NUMBER++;
                var list = DropdownItems.ToList();
                foreach (var item in items)
                {
                    list.Add(item);
                }
                // The collection is replaced on the UI thread, and earlier picks are reapplied.
                Application.Current.Dispatcher.Dispatch(() =>
                {
                    DropdownItems = new ObservableCollection<DropdownModel>(list);
                    CheckSelectedItems();
                });
            }
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    }

    /// <summary>
    /// Same result as SelectionComplete, reached through GoBackCommand.
    /// </summary>
    private async void PerformBack()
    {
        // Options picked and then hidden by a search are handed back too.
        var selectedItems = (from x in OriginList select x).Where(x => x.IsSelected).ToList();
        // The same keys and values are sent by SelectionComplete.
        Dictionary<string, object> parameters = new()
        {
            { "selectedItems", selectedItems },
            { "isBackNavigation", true },
            { "isNewNavigationMode", false }
        };
        await GoBackAndRefresh(parameters);
    }

    /// <summary>
    /// Runs on each arrival so paging from an earlier visit never carries over.
    /// </summary>
    internal void OnNavigatedTo()
    {
        PAGE_SIZE = 20;
        PAGE_NUMBER = 1;
        SearchItemsCount = string.Format(CountFormat, OriginList.Count);
        // With 20 or fewer options all are shown; otherwise only the first 20.
        DropdownItems = OriginList.Count <= PAGE_SIZE ? new ObservableCollection<DropdownModel>(OriginList) : new ObservableCollection<DropdownModel>((from e in OriginList.Take(PAGE_SIZE) select e).ToList());
        // Runs after DropdownItems is set, so the first page appears with earlier picks already
        // marked.
        CheckSelectedItems();
    }

    /// <summary>
    /// Copies the picked state of earlier selections onto matching options, by Name when
    /// SelectByName is set and by Id otherwise, shown or not, so that Back and Apply hand them back.
    /// </summary>
    private void CheckSelectedItems()
    {
        foreach (DropdownModel selectedItem in SelectedItemsList)
        {
            DropdownModel item = null;
            if (SelectByName)
            {
                item = OriginList.FirstOrDefault(x => x.Name == selectedItem.Name);
            }
            else
            {
                item = OriginList.FirstOrDefault(x => x.Id == selectedItem.Id);
            }

            if (item != null)
            {
                // Copies the flag as is, so an earlier entry with IsSelected false clears the
                // match.
                item.IsSelected = selectedItem.IsSelected;
            }
        }
    }

    #endregion

    #region Relay Commands
    [RelayCommand]
    private void SearchTextChanged(object args)
    {
        // Set before filtering and recomputed at the end from the new text.
        _isInSearchMode = true;
        if (args is TextChangedEventArgs changedArgs)
        {
            var searchText = changedArgs.NewTextValue;
            if (!string.IsNullOrEmpty(searchText) && OriginList.Any())
            {
                // Matches against every option, loaded or not, by case-insensitive substring of
                // Name; an option with a null Name would throw here.
                DropdownItems = new ObservableCollection<DropdownModel>((from e in OriginList where e.Name.Contains(searchText, StringComparison.CurrentCultureIgnoreCase) select e).ToList());
            }
            else
            {
                // Clearing the text restarts paging from the first page.
                PAGE_NUMBER = 1;
                DropdownItems = new ObservableCollection<DropdownModel>((from e in OriginList.Take(PAGE_SIZE) select e).ToList());
            }
            // Counts only what is shown, so after clearing it reports at most PAGE_SIZE.
            SearchItemsCount = string.Format(CountFormat, DropdownItems.Count); ;
        }

        // Any argument that is not TextChangedEventArgs ends search mode without changing the
        // list.
        _isInSearchMode = args is TextChangedEventArgs textArgs && !string.IsNullOrEmpty(textArgs.NewTextValue);
    }

    [RelayCommand]
    private void SelectItem(DropdownModel selectedItem)
    {
        // Single-select flips the tapped option, clears all others in the full set, and returns at
        // once with the result.
        if (IsSingleSelect)
        {
            foreach (DropdownModel item in OriginList)
            {
                if (SelectByName)
                {
                    if (item.Name == selectedItem.Name)
                    {
                        item.IsSelected = !selectedItem.IsSelected;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
                else
                {
                    if (item.Id == selectedItem.Id)
                    {
                        item.IsSelected = !selectedItem.IsSelected;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }

            SelectionComplete();
        }
        else
        {
            // Multi-select toggles only the tapped option and stays on the page until Back or
            // completion.
            selectedItem.IsSelected = !selectedItem.IsSelected;
        }
    }

    [RelayCommand]
    private async Task SelectionComplete()
    {
        // Reads OriginList, so picks hidden by a search are returned too.
        var selectedItems = (from x in OriginList select x).Where(x => x.IsSelected).ToList();
        Dictionary<string, object> parameters = new()
        {
            { "selectedItems", selectedItems },
            { "isBackNavigation", true },
            { "isNewNavigationMode", false }
        };
        await GoBackAndRefresh(parameters);
    }
    #endregion

}
