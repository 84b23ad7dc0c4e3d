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
/// Deleting a recurring 1-on-1: this meeting only or the whole series; after deleting, the
/// list is shown again (the details page is gone with the meeting).
/// </summary>
public partial class DeleteRecurringViewModel : ViewModelBase
{
    private readonly ITalentApiClient _talentApiClient;
    private readonly IAlertsHelper _alertsHelper;
    public readonly ILogger _logger;

    [ObservableProperty] private int _oneOnOnePk;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(SeriesDeleteRequired))] private bool _singleDeleteRequired = true;

    public bool SeriesDeleteRequired => !SingleDeleteRequired;

    public DeleteRecurringViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper, ILogger logger)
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

    public Task OnNavigatedTo()
    {
        SingleDeleteRequired = true;
        return Task.CompletedTask;
    }

    [RelayCommand]
    private void SingleDelete() => SingleDeleteRequired = true;

    [RelayCommand]
    private void SeriesDelete() => SingleDeleteRequired = false;

    [RelayCommand]
    private async Task Cancel() => await GoBack();

    [RelayCommand]
    private async Task ActionMain() => await GoBack();

    [RelayCommand]
    private async Task Delete()
    {
        IsBusy = true;
        try
        {
            var result = await _talentApiClient.SendMutationAsync<DeleteOneOnOneResult>(Queries.DeleteOneOnOneQuery(OneOnOnePk, SingleDeleteRequired));
            if (result?.DeleteOneonone?.Ok != true)
                throw new InvalidOperationException("deleteOneonone did not answer ok");
            IsBusy = false;
            await Shell.Current.GoToAsync("../..", new Dictionary<string, object> { { DoNotRefreshOnBackNavigationKey, false } });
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

    public class DeleteOneOnOneResult
    {
        public OneOnOneDeleteOutput DeleteOneonone { get; set; }
    }
}
