using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Reviews.Enums;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Reviews.ViewModels;

/// <summary>
/// The reviews overview (route "Reviews", the dashboard's Reviews tile): how many reviews wait for
/// the user's reflection and, for a manager, for the manager's input.
/// </summary>
public partial class ReviewsViewModel : ViewModelBase
{
    private readonly ITalentApiClient _talentApiClient;
    private readonly IAlertsHelper _alertsHelper;

    [ObservableProperty] private UserProfileType _currentUser;
    [ObservableProperty] private int _employeeInputCount;
    [ObservableProperty] private int _managerInputCount;
    [ObservableProperty] private bool _isManager;

    public string EmployeeInputTitle => ReviewTypeHelper.ReviewStateText(ReviewOverviewState.EmployeeInput);
    public string ManagerInputTitle => ReviewTypeHelper.ReviewStateText(ReviewOverviewState.ManagerInput);

    public ReviewsViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
        Title = TextHelper.GetText("ReviewsOverview");
    }

    public async Task LoadAsync()
    {
        IsBusy = true;
        try
        {
            CurrentUser = (await _talentApiClient.SendQueryAsync<CurrentUserType>(Queries.CurrentUserQuery())).currentUser;
            IsManager = CurrentUser.IsManager;
            var counts = await _talentApiClient.SendQueryAsync<ReviewsOverviewCounts>(Queries.ReviewsOverviewCountsQuery(CurrentUser.Pk));
            EmployeeInputCount = counts.EmployeeInputReviews?.TotalCount ?? 0;
            ManagerInputCount = (counts.ManagerInputReviews?.TotalCount ?? 0) + (counts.ManagerPresubmitReviews?.TotalCount ?? 0);
        }
        catch (Exception)
        {
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("ReviewsTileError"), ResourceHelper.GetText("AlertOk"));
        }
        finally
        {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private async Task OpenList(ReviewOverviewState state)
    {
        await Shell.Current.GoToAsync("ReviewsList", new Dictionary<string, object>
        {
            { ReviewsListViewModel.StateKey, state },
            { ReviewsListViewModel.CurrentUserKey, CurrentUser }
        });
    }
}
