using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.ViewModels;

/// <summary>
/// Base of the app's view models: title, busy flag, back navigation and the flag that tells a page
/// returning from another page whether to reload.
/// </summary>
public partial class ViewModelBase : ObservableObject, IQueryAttributable
{
    public const string DoNotRefreshOnBackNavigationKey = "DoNotRefreshOnBackNavigation";

    [ObservableProperty] private string _title;
    [ObservableProperty] private bool _isBusy;
    [ObservableProperty] private bool _hasBackButton;

    /// <summary>
    /// Set by the query of a back navigation: GoBack sends true (the page keeps what it shows),
    /// GoBackAndRefresh sends false (the page reloads).
    /// </summary>
    public bool DoNotRefreshOnBackNavigation { get; set; }

    public ICommand GoBackCommand { get; set; }

    public ViewModelBase()
    {
        GoBackCommand = new Command(async () => await GoBack());
    }

    public virtual async Task GoBack()
    {
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { DoNotRefreshOnBackNavigationKey, true } });
    }

    public virtual async Task GoBackAndRefresh(IDictionary<string, object> parameters = null)
    {
        var query = parameters != null ? new Dictionary<string, object>(parameters) : new Dictionary<string, object>();
        if (!query.ContainsKey(DoNotRefreshOnBackNavigationKey))
            query[DoNotRefreshOnBackNavigationKey] = false;
        await Shell.Current.GoToAsync("..", query);
    }

    public virtual void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query != null && query.TryGetValue(DoNotRefreshOnBackNavigationKey, out var value) && value is bool b)
            DoNotRefreshOnBackNavigation = b;
    }
}
