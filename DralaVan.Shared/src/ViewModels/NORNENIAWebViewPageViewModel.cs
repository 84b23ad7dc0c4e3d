using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.ViewModels;

/// <summary>
/// The wallet web page: shows the "RedirectURL" the caller navigates with.
/// </summary>
[QueryProperty(nameof(RedirectURL), "RedirectURL")]
public partial class NORNENIAWebViewPageViewModel : ViewModelBase
{
    [ObservableProperty] private string _redirectURL;
}
