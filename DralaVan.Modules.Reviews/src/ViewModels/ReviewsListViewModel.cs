using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Reviews.Enums;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Reviews.ViewModels;

/// <summary>
/// The reviews of one overview state (employee reflection, or the manager's input and presubmit
/// lists together), first page of 50.
/// </summary>
public partial class ReviewsListViewModel : ViewModelBase
{
    public const string StateKey = "ReviewOverviewState";
    public const string CurrentUserKey = "CurrentUser";

    private readonly ITalentApiClient _talentApiClient;
    private readonly IAlertsHelper _alertsHelper;

    [ObservableProperty] private ReviewOverviewState _state;
    [ObservableProperty] private UserProfileType _currentUser;

    public ObservableCollection<ReviewModel> Reviews { get; } = new();

    public ReviewsListViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue(StateKey, out var state))
            State = (ReviewOverviewState)state;
        if (query.TryGetValue(CurrentUserKey, out var user))
            CurrentUser = (UserProfileType)user;
        Title = ReviewTypeHelper.ReviewStateText(State);
    }

    public async Task LoadAsync()
    {
        IsBusy = true;
        try
        {
            var request = ReviewTypeHelper.ReviewStateListQuery(State)(CurrentUser.Pk, 0);
            var reviews = new List<ConnectionNode<ReviewModel>>();
            if (State == ReviewOverviewState.EmployeeInput)
            {
                var result = await _talentApiClient.SendQueryAsync<ReviewsResult>(request);
                reviews.AddRange(result.Reviews?.Edges ?? new());
            }
            else
            {
                var result = await _talentApiClient.SendQueryAsync<ManagerReviewsResult>(request);
                reviews.AddRange(result.ManagerInputReviews?.Edges ?? new());
                reviews.AddRange(result.ManagerPresubmitReviews?.Edges ?? new());
            }

            Reviews.Clear();
            foreach (var review in reviews.Select(r => r.Node).DistinctBy(r => r.Pk))
                Reviews.Add(review);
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
    private async Task OpenReview(ReviewModel review)
    {
        await Shell.Current.GoToAsync("ReviewDetailsView", new Dictionary<string, object>
        {
            { ReviewDetailsViewModel.ReviewPkKey, review.Pk }
        });
    }
}
