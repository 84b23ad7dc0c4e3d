using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.ViewModels;

/// <summary>
/// The loading state a RetryLoadingView shows: DataRefresh while loading, IsNoRecordsTextVisible
/// and IsNoDataFound when nothing came back.
/// </summary>
public partial class RefreshObject : ObservableObject
{
    [ObservableProperty] private bool _dataRefresh;
    [ObservableProperty] private bool _isNoRecordsTextVisible;
    [ObservableProperty] private bool _isNoDataFound;
    [ObservableProperty] private string _noRecordsText;
}
