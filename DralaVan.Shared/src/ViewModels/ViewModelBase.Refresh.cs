using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.ViewModels;

public partial class ViewModelBase
{
    /// <summary>The loading / no-data / retry state that a page's RetryLoadingView shows.</summary>
    [ObservableProperty] private RefreshObject _refreshObj;
}
