using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.OneOnOnes.Helpers;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.OneOnOnes.ViewModels;

/// <summary>
/// Moving a 1-on-1 to another day, time and length; a recurring one keeps its frequency and
/// timezone. Save sends the new start and duration and returns to the refreshed details.
/// </summary>
public partial class RescheduleViewModel : ViewModelBase
{
    private readonly ITalentApiClient _talentApiClient;
    private readonly IAlertsHelper _alertsHelper;
    public readonly ILogger _logger;

    [ObservableProperty] private int _oneOnOnePk;
    [ObservableProperty] private OneOnOneDetailsModel _oneOnOneDetailsNode;
    [ObservableProperty] private DateTime _startDate = DateTime.Today;
    [ObservableProperty] private TimeSpan _startTime = new(9, 0, 0);
    [ObservableProperty] private Duration _selectedDuration;

    public ObservableCollection<Duration> Durations { get; } = new(new[] { 15, 30, 45, 60 }.Select(m => new Duration { Id = m, Description = $"{m} min" }));

    public RescheduleViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper, ILogger logger)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
        _logger = logger;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue(OneOnOneDetailsViewModel.OneOnOnePkKey, out var pk))
            OneOnOnePk = (int)pk;
    }

    public async Task OnNavigatedTo()
    {
        IsBusy = true;
        try
        {
            var details = (await _talentApiClient.SendQueryAsync<OneOnOneDetailsModelQuery>(Queries.GetOneOnOneDetailsQuery(OneOnOnePk))).OneOnOne;
            if (DateTimeOffset.TryParse(details.StartTime, out var start))
            {
                StartDate = start.LocalDateTime.Date;
                StartTime = start.LocalDateTime.TimeOfDay;
                if (DateTimeOffset.TryParse(details.EndTime, out var end))
                    SelectedDuration = Durations.FirstOrDefault(d => d.Id == (int)(end - start).TotalMinutes);
            }
            SelectedDuration ??= Durations.FirstOrDefault(d => d.Id == details.Rrule?.Duration) ?? Durations[1];
            OneOnOneDetailsNode = details;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ErrorMsg"), ResourceHelper.GetText("AlertOk"));
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task Cancel() => await GoBack();

    [RelayCommand]
    private async Task ActionMain() => await GoBack();

    [RelayCommand]
    private async Task Save()
    {
        var start = new DateTimeOffset(StartDate.Date + StartTime, TimeZoneInfo.Local.GetUtcOffset(StartDate.Date + StartTime));
        var rrule = OneOnOneDetailsNode?.Rrule is { } r ? new RruleInput { Frequency = (int)r.Frequency, Timezone = r.Timezone } : null;
        IsBusy = true;
        try
        {
            await _talentApiClient.SendMutationAsync<object>(Queries.RescheduleOneOnOneQuery(
                OneOnOnePk, start.ToString("yyyy-MM-ddTHH:mm:sszzz"), SelectedDuration?.Id ?? 30, "single", rrule));
            IsBusy = false;
            await GoBackAndRefresh();
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ErrorMsg"), ResourceHelper.GetText("AlertOk"));
        }
        finally
        {
            IsBusy = false;
        }
    }
}
