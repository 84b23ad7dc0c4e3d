using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Shared.Config;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Dashboard.ViewModels;

/// <summary>
/// Shown before the first wallet launch: "Got It" records the acknowledgement and returns to the
/// dashboard, which then opens the wallet of the tile that was tapped (NavigateToWallet); the
/// close button only returns.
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
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "NavigateToWallet", true } });
    }

    [RelayCommand]
    private async Task Close()
    {
        await GoBack();
    }
}
