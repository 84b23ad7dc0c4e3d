using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Shared.ViewModels;
using IActivityIndicator = DralaVan.Shared.PlatformInterfaces.IActivityIndicator;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Publishes the shifts of a date range (the selected week by default), optionally telling the
/// employees.
/// </summary>
[QueryProperty(nameof(SelectedDate), "SelectedDate")]
public partial class PublishScheduleViewModel : ViewModelBase
{
    private readonly ILogger _logger;
    private readonly IActivityIndicator _activityIndicator;
    private readonly IToast _toastHelper;

    [ObservableProperty] private DateTime _selectedDate = DateTime.Today;
    [ObservableProperty] private DateTime _startDate;
    [ObservableProperty] private DateTime _endDate;
    [ObservableProperty] private bool _notifyEmployees = true;
    [ObservableProperty] private string _errorMessage;

    public PublishScheduleViewModel(ILogger logger, IActivityIndicator activityIndicator, IToast toastHelper)
    {
        _logger = logger;
        _activityIndicator = activityIndicator;
        _toastHelper = toastHelper;
    }

    public void OnNavigatedTo()
    {
        var week = ScheduleManager.GetWeekStartEnd(SelectedDate);
        StartDate = week[0].Date;
        EndDate = week[1].Date;
    }

    [RelayCommand]
    private async Task Back() => await GoBack();

    [RelayCommand]
    private async Task Publish()
    {
        if (EndDate.Date < StartDate.Date)
        {
            ErrorMessage = TextHelper.GetText("EndDateBeforeStartDate");
            return;
        }
        ErrorMessage = null;
        try
        {
            _activityIndicator?.ShowActivityIndicator();
            var response = await ScheduleManager.GetTalvivanService().PublishSchedule(new PublishScheduleModel
            {
                StartAt = StartDate.Date,
                EndAt = EndDate.Date.AddDays(1).AddSeconds(-1),
                NotifyEmployees = NotifyEmployees,
            });
            _activityIndicator?.HideActivityIndicator();
            if (response.IsSuccessStatusCode)
            {
                _toastHelper.ShowToast(TextHelper.GetText("SuccessfullyPublishedSchedule"), true);
                _logger.TrackEvent("Schedule published");
                await GoBack();
            }
            else
            {
                var result = await ServiceHelper<VerificationResult>.ReadResponse(response);
                foreach (var error in result?.ErrorsOrWarnings ?? new List<string> { TextHelper.GetText("SomethingWentWrong") })
                    _toastHelper.ShowToast(error, false);
            }
        }
        catch (Exception e)
        {
            _activityIndicator?.HideActivityIndicator();
            _logger.ReportException(e);
        }
    }
}
