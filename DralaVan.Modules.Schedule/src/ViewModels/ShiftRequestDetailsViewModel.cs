using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// One request sent for my shift, opened from the shift's requests; it shows and cancels like any
/// request I sent.
/// </summary>
[QueryProperty(nameof(RequestDetails), "RequestDetails")]
public partial class ShiftRequestDetailsViewModel : RequestDetailsViewModel
{
    public ShiftRequestDetailsViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
        : base(logger, activityIndicator, toastHelper)
    {
    }
}
