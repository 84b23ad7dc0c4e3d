using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Config;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Dashboard.ViewModels;

/// <summary>
/// Shown before the first wallet launch: "Got It" records the acknowledgement and returns to the
/// dashboard, which then opens the wallet once (NavigateToWallet): earned wages for QuaviVo
/// users, the pay card for the others; the close button only returns.
/// </summary>
[QueryProperty(nameof(TileClicked), "tileClicked")]
public partial class WalletNavigationAckViewModel : ViewModelBase
{
    private readonly IAppSettings _appSettings;

    [ObservableProperty] private string _tileClicked;

    public WalletNavigationAckViewModel(IAppSettings appSettings)
    {
        _appSettings = appSettings;
    }

    [RelayCommand]
    private async Task Acknowledge()
    {
        _appSettings.DidUserAcknowledgeWalletNavigation = true;
        await Shell.Current.GoToAsync("..", new ShellNavigationQueryParameters { { "NavigateToWallet", true } });
    }

    [RelayCommand]
    private async Task Close()
    {
        await GoBack();
    }
}
