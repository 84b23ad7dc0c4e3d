using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.ViewModels;

/// <summary>
/// The list the caller put in IAppUtil.LookupItems, titled by the "CategoryName" query value.
/// Items are shown a page at a time; the chosen item goes back to the caller as "SelectedLookupItem".
/// </summary>
[QueryProperty(nameof(LookupName), "CategoryName")]
public partial class ItemLookupViewModel : ViewModelBase
{
    const int PageSize = 50;

    private readonly IAppUtil _appUtil;
    private List<LookupItem> _filteredItems = new();

    [ObservableProperty] private string _lookupName;
    [ObservableProperty] private ObservableCollection<LookupItem> _lookupItems = new();

    public ICommand LoadOnDemandDataCommand { get; }
    public ICommand ItemSelectedCommand { get; }
    public ICommand SearchTextChangedCommand { get; }
    public ICommand ClearSearchTappedCommand { get; }

    public ItemLookupViewModel(IAppUtil appUtil)
    {
        _appUtil = appUtil;
        LoadOnDemandDataCommand = new Command(LoadNextPage);
        ItemSelectedCommand = new Command<LookupItem>(async item => await SelectItem(item));
        SearchTextChangedCommand = new Command<TextChangedEventArgs>(args => Filter(args?.NewTextValue));
        ClearSearchTappedCommand = new Command(() => Filter(null));
    }

    public void OnNavigatedTo()
    {
        Filter(null);
    }

    private void Filter(string searchText)
    {
        var source = _appUtil.LookupItems ?? new List<LookupItem>();
        _filteredItems = string.IsNullOrWhiteSpace(searchText)
            ? source
            : source.Where(i => i.DisplayName != null && i.DisplayName.Contains(searchText, StringComparison.OrdinalIgnoreCase)).ToList();
        LookupItems = new ObservableCollection<LookupItem>(_filteredItems.Take(PageSize));
    }

    private void LoadNextPage()
    {
        foreach (var item in _filteredItems.Skip(LookupItems.Count).Take(PageSize))
            LookupItems.Add(item);
    }

    private async Task SelectItem(LookupItem item)
    {
        if (item == null) return;
        foreach (var lookupItem in _appUtil.LookupItems ?? new List<LookupItem>())
            lookupItem.IsSelected = false;
        item.IsSelected = true;
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "SelectedLookupItem", item } });
    }
}
