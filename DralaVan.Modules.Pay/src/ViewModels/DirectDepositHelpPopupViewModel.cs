/*
 * Holds no state, commands or dependencies of its own beyond what the base view model gives.
 */
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Pay.ViewModels;

public class DirectDepositHelpPopupViewModel : ViewModelBase
{
    public DirectDepositHelpPopupViewModel()
    {
    }
}
