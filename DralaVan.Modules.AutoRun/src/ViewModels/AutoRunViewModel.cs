using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.AutoRun.Helpers;
using DralaVan.Modules.AutoRun.Models;
using DralaVan.Modules.AutoRun.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.AutoRun;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.AutoRun.ViewModels;

/// <summary>
/// The selected client's next automatic payroll runs; a scheduled run can be paused and a paused
/// one resumed, each after a confirmation, and the list is then loaded again.
/// </summary>
public partial class AutoRunViewModel : ViewModelBase
{
    private readonly INextAutoRunService _nextAutoRunService;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private readonly IAlertsHelper _alertsHelper;
    private readonly IToast _toast;

    [ObservableProperty] private bool _hasNextAutoRunDetails;
    [ObservableProperty] private RefreshObject _refreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
    [ObservableProperty] private bool _isRefreshing;
    [ObservableProperty] private ObservableCollection<NextAutoRun> _nextAutoRunsList = new();

    public AutoRunViewModel()
    {
        _nextAutoRunService = ResolveServiceHelper.GetService<IAuthenticatedApimClient>().CreateService<INextAutoRunService>();
        _appUtil = ResolveServiceHelper.GetService<IAppUtil>();
        _logger = ResolveServiceHelper.GetService<ILogger>();
        _alertsHelper = ResolveServiceHelper.GetService<IAlertsHelper>();
        _toast = ResolveServiceHelper.GetService<IToast>();
        _ = LoadNextAutoRunsAsync();
    }

    [RelayCommand]
    private async Task Refresh()
    {
        IsRefreshing = true;
        await LoadNextAutoRunsAsync();
        IsRefreshing = false;
    }

    [RelayCommand]
    private Task PauseAutoRun(NextAutoRun autoRun) =>
        ChangeAutoRunAsync(autoRun, "PauseAutoRunConfirmationMessage", "ConfirmPauseButtonText", "PausePayrunSuccessful", _nextAutoRunService.PauseAutoRunAsync);

    [RelayCommand]
    private Task ResumeAutoRun(NextAutoRun autoRun) =>
        ChangeAutoRunAsync(autoRun, "ResumeAutoRunConfirmationMessage", "ConfirmResumeButtonText", "ResumePayrunSuccessful", _nextAutoRunService.ResumeAutoRunAsync);

    public async Task LoadNextAutoRunsAsync()
    {
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            var response = await _nextAutoRunService.GetNextAutoRunsAsync(_appUtil.SelectedClient.ClientId);
            var runs = response.IsSuccessStatusCode ? await ServiceHelper<List<NextAutoRun>>.ReadResponse(response) : null;
            _appUtil.NextAutoRuns = runs;
            NextAutoRunsList = new ObservableCollection<NextAutoRun>(runs ?? new List<NextAutoRun>());
            HasNextAutoRunDetails = NextAutoRunsList.Any();
            RefreshObj = HasNextAutoRunDetails
                ? new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = false }
                : new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true, IsNoDataFound = response.IsSuccessStatusCode };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasNextAutoRunDetails = false;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
    }

    private async Task ChangeAutoRunAsync(NextAutoRun autoRun, string messageKey, string confirmKey, string successKey, Func<PlannerElement, Task<HttpResponseMessage>> change)
    {
        if (autoRun is null || !await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("AutoRunDetails"), TextHelper.GetText(messageKey), TextHelper.GetText(confirmKey), TextHelper.GetText("CancelButtonText")))
        {
            return;
        }

        try
        {
            var response = await change(new PlannerElement { PlannerUid = autoRun.PlannerUid, ClientId = _appUtil.SelectedClient.ClientId });
            _toast.ShowToast(TextHelper.GetText(response.IsSuccessStatusCode ? successKey : "AutoRunDetailsFailed"), response.IsSuccessStatusCode);
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            _toast.ShowToast(TextHelper.GetText("AutoRunDetailsFailed"), false);
        }

        await LoadNextAutoRunsAsync();
    }
}
