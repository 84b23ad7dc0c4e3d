using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// The manager's reason for rejecting a request; on success it returns to the request details
/// with proceedBack, which closes them too.
/// </summary>
[QueryProperty(nameof(RequestDetails), "requestDetails")]
[QueryProperty(nameof(RequestId), "requestId")]
public partial class RejectReasonViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] private ManageRequestDetailsModel _requestDetails;
    [ObservableProperty] private long _requestId;
    [ObservableProperty] private string _rejectReason;

    public ICommand GoBackCommand { get; }
    public ICommand CancelCommand { get; }
    public ICommand SubmitCommand { get; }

    public RejectReasonViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
        GoBackCommand = new Command(async () => await GoBack());
        CancelCommand = new Command(async () => await GoBack());
        SubmitCommand = new Command(async () => await Submit());
    }

    public async Task Submit()
    {
        if (await ScheduleManager.IsSessionExpired())
            return;
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var response = await ScheduleManager.GetTalvivanService().RejectRequest(RequestId, new RejectRequestModel { RejectReason = RejectReason ?? "" });
            _activityIndicator?.HideActivityIndicator();
            if (response.IsSuccessStatusCode)
            {
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyRejectedRequest"), true);
                _logger.TrackEvent("Request Rejected by Manager");
                await Shell.Current.GoToAsync("..", new Dictionary<string, object> { { "proceedBack", true } });
            }
            else
            {
                _toastHelper.ShowToast(TextHelper.GetText("SomethingWentWrong"), false, true);
            }
        }
        catch (Exception e)
        {
            _activityIndicator?.HideActivityIndicator();
            _logger.ReportException(e);
        }
    }
}
