using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Logging;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Modules.TimeOff.ViewModels;

/// <summary>
/// The request details sheet of the days-based (Tod) screens: the details of TimeOffDetail plus the
/// requested date range.
/// </summary>
public partial class TimeOffDetailTodViewModel : TimeOffDetailViewModel
{
    [ObservableProperty] private string _tORDate;

    public TimeOffDetailTodViewModel(
        IMobileAuthHcmClient mobileAuthHcmClient,
        IAuthenticatedApimClient authenticatedApimClient,
        IAppUtil appUtil,
        ILogger logger,
        IAlertsHelper alertsHelper,
        IToast toastHelper,
        IMapper<TimeOffRequestDetailForAccruals, TimeOffRequestDetails> detailMapper)
        : base(mobileAuthHcmClient, authenticatedApimClient, appUtil, logger, alertsHelper, toastHelper, detailMapper)
    {
        PropertyChanged += (sender, e) =>
        {
            if (e.PropertyName == nameof(TimeOffRequestDetails))
            {
                TORDate = TimeOffRequest?.NewTimeOffDateFormatted;
            }
        };
    }
}
