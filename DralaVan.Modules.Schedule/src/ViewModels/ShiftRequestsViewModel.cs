using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// The pending requests I sent for my shift (the one in IAppUtil.ShiftDetails).
/// </summary>
public partial class ShiftRequestsViewModel : ViewModelBase
{
    private readonly ILogger _logger;

    [ObservableProperty] private NextShiftDetails _myShift;
    [ObservableProperty] private ObservableCollection<ReceivedRequestData> _requests = new();
    [ObservableProperty] private bool _isLoading;
    [ObservableProperty] private bool _hasNoRequests;

    public ShiftRequestsViewModel(ILogger logger)
    {
        _logger = logger;
    }

    public async void OnNavigatedTo()
    {
        try
        {
            IsLoading = true;
            MyShift = ScheduleManager.GetAppUtil().ShiftDetails;
            var response = await ScheduleManager.GetTalvivanService().GetRequestsForShift(MyShift.Id);
            var requests = response.IsSuccessStatusCode
                ? (await ServiceHelper<RequestsForShiftModel>.ReadResponse(response))?.Data ?? new()
                : new List<ReceivedRequestData>();
            Requests = new ObservableCollection<ReceivedRequestData>(requests);
            HasNoRequests = Requests.Count == 0;
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    private async Task Back() => await GoBack();

    [RelayCommand]
    private async Task OpenRequest(ReceivedRequestData request)
    {
        if (request != null)
            await Shell.Current.GoToAsync("ShiftRequestDetailsView", new Dictionary<string, object> { { "RequestDetails", request } });
    }
}
