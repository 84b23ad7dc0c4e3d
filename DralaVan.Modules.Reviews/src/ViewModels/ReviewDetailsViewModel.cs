using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Reviews.Enums;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.ViewModels;
using static DralaVan.Modules.Reviews.Services.Queries;

namespace DralaVan.Modules.Reviews.ViewModels;

/// <summary>
/// One review (ReviewDetailsView): its sections with each question and the employee's, manager's
/// and others' answers. The question views report the current user's answers through
/// HandleAnswerChange; Save sends them, Submit sends them and moves the review on.
/// </summary>
public partial class ReviewDetailsViewModel : ViewModelBase
{
    public const string ReviewPkKey = "ReviewPk";

    private readonly ITalentApiClient _talentApiClient;
    private readonly IAlertsHelper _alertsHelper;

    [ObservableProperty] private int _reviewPk;
    [ObservableProperty] private ReviewModel _reviewNode;
    [ObservableProperty] private UserProfileType _currentUser;
    [ObservableProperty] private string _reviewCycleInfo;
    [ObservableProperty] private List<SectionQuestionAnswers> _sections = new();
    [ObservableProperty] private string _unsupportedQuestionsMessage;
    [ObservableProperty] private bool _showOptionalTags;
    [ObservableProperty] private bool _canAnswer;
    [ObservableProperty] private bool _isFinishedLoading;

    /// <summary>The current user's changed answers, one per question, not yet saved.</summary>
    public ObservableCollection<SnapshotAnswerInput> AnswerData { get; } = new();

    public ReviewDetailsViewModel(ITalentApiClient talentApiClient, IAlertsHelper alertsHelper)
    {
        _talentApiClient = talentApiClient;
        _alertsHelper = alertsHelper;
        Title = TextHelper.GetText("ReviewDetails");
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query.TryGetValue(ReviewPkKey, out var pk))
            ReviewPk = Convert.ToInt32(pk);
    }

    public async Task LoadAsync()
    {
        IsBusy = true;
        try
        {
            CurrentUser = (await _talentApiClient.SendQueryAsync<CurrentUserType>(CurrentUserQuery())).currentUser;
            var result = await _talentApiClient.SendQueryAsync<ReviewModelQuery>(ReviewDetailsQueries.ReviewsDetailsQuery(ReviewPk));
            ShowReview(result.Review);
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

    private void ShowReview(ReviewModel review)
    {
        AnswerData.Clear();
        ReviewNode = review;
        ReviewCycleInfo = CycleText(review.ReviewGroup);

        var forUserPk = review.ForUser?.Pk ?? 0;
        var managerPk = review.ManagerUser?.Pk ?? 0;
        var answers = review.Answers?.Edges;
        var states = review.ReviewGroup?.SnapshotStates ?? new Connection<SnapshotStates> { Edges = new() };
        var unsupported = 0;
        var sections = new List<SectionQuestionAnswers>();
        foreach (var section in review.Sections?.Edges ?? new())
        {
            var questions = new List<QuestionAndAnswers>();
            foreach (var question in section.Node.Questions?.Edges ?? new())
            {
                var q = question.Node;
                if (q == null) continue;
                if (!q.IsSupported()) unsupported++;
                var showEmployeeInput = ReviewAnswerHelper.GetEmployeeInputVisible(CurrentUser.Pk, forUserPk, q.CanAnswer);
                var showManagerInput = ReviewAnswerHelper.GetManagerInputVisible(CurrentUser.Pk, managerPk, q.CanAnswer);
                questions.Add(new QuestionAndAnswers
                {
                    Question = q,
                    CurrentUserIsEmployee = CurrentUser.Pk == forUserPk,
                    CurrentUserIsManager = CurrentUser.Pk == managerPk,
                    ShowEmployeeInput = showEmployeeInput,
                    ShowManagerInput = showManagerInput,
                    EmployeeAnswer = ReviewAnswerHelper.GetEmployeeAnswer(forUserPk, answers, q.Pk),
                    ManagerAnswer = ReviewAnswerHelper.GetManagerAnswer(managerPk, answers, q.Pk),
                    OtherAnswer = ReviewAnswerHelper.GetOtherAnswer(answers, forUserPk, managerPk, q.Pk),
                    IsEmployeeAnswerVisible = ReviewAnswerHelper.IsEmployeeAnswerVisible(showEmployeeInput, q.EmployeeCanAnswer, states.Edges),
                    IsManagerAnswerVisible = ReviewAnswerHelper.IsManagerAnswerVisible(showManagerInput, q.ManagerCanAnswer, states.Edges, review.State),
                    IsOtherAnswerVisible = review.CanViewAnswers,
                    ForUserHadChanceToAnswer = ReviewAnswerHelper.ForUserHadChanceToAnswer(states, review.State),
                    ForManagerHadChanceToAnswer = ReviewAnswerHelper.ForManagerHadChanceToAnswer(review.ShowManagerAnswers, review.ManagerUser, CurrentUser),
                });
            }

            sections.Add(new SectionQuestionAnswers
            {
                Title = section.Node.Title,
                Description = section.Node.Description,
                ManagerOnly = section.Node.ManagerOnly,
                QuestionAndAnswers = questions,
            });
        }

        UnsupportedQuestionsMessage = unsupported switch
        {
            0 => null,
            1 => TextHelper.GetText("OneUnsupportedQuestionMessage"),
            _ => string.Format(TextHelper.GetText("MultipleUnsupportedQuestionsMessage"), unsupported),
        };
        ShowOptionalTags = ReviewAnswerHelper.ShowOptionalTags(review.Sections, forUserPk, managerPk, CurrentUser.Pk);
        Sections = sections;
        CanAnswer = AllQuestions.Any(q => q.ShowEmployeeInput || q.ShowManagerInput);
        IsFinishedLoading = true;
    }

    private static string CycleText(ReviewGroupType group)
    {
        if (group == null) return null;
        static string Day(string date) =>
            DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day.ToString("MMM d, yyyy", CultureInfo.InvariantCulture) : date;
        return $"{Day(group.StartDate)} - {Day(group.EndDate)}";
    }

    private IEnumerable<QuestionAndAnswers> AllQuestions => Sections.SelectMany(s => s.QuestionAndAnswers);

    /// <summary>
    /// Keeps the current user's answer to one question for saving (a later answer to the same
    /// question replaces it) and works out again the calculated ratings built on a rating.
    /// </summary>
    public void HandleAnswerChange(AnswerType answer)
    {
        Keep(answer.ToSnapshotAnswerInput());
        if (answer is not RatingAnswerType) return;

        foreach (var qna in AllQuestions.Where(q => q.Question is CalculatedRatingQuestionType calculated &&
                     (calculated.Members?.Edges ?? new()).Any(m => m.Node.TargetRatingItem?.Pk == answer.Item.Pk)))
        {
            var value = CalculateRating((CalculatedRatingQuestionType)qna.Question, CurrentUser.Pk);
            var calculatedAnswer = new CalculatedRatingAnswerType { Item = new Item { Pk = qna.Question.Pk, Type = "calculated_rating" }, Value = value };
            qna.SetCurrentUserAnswer(calculatedAnswer);
            if (value.HasValue) Keep(calculatedAnswer.ToSnapshotAnswerInput());
        }
    }

    private void Keep(SnapshotAnswerInput input)
    {
        var existing = AnswerData.FirstOrDefault(a => a.item == input.item);
        if (existing != null) AnswerData.Remove(existing);
        AnswerData.Add(input);
    }

    /// <summary>
    /// The weighted mean of the responder's ratings of the question's member items, e.g. ratings 4
    /// (weight 2) and 1 (weight 1) give 3; null while any member item has no rating.
    /// </summary>
    public float? CalculateRating(CalculatedRatingQuestionType question, int responderPk)
    {
        float total = 0;
        var weights = 0;
        foreach (var member in question.Members?.Edges ?? new())
        {
            var rated = AllQuestions.FirstOrDefault(q => q.Question.Pk == member.Node.TargetRatingItem?.Pk);
            var answerNode = rated == null ? null : responderPk == ReviewNode.ForUser?.Pk ? rated.EmployeeAnswer : rated.ManagerAnswer;
            if (answerNode?.Node is not RatingAnswerType { ChoiceValue: { } value }) return null;
            total += value * member.Node.Weighting;
            weights += member.Node.Weighting;
        }

        return weights == 0 ? null : total / weights;
    }

    [RelayCommand]
    private async Task Save()
    {
        if (await SaveAnswers())
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("ReviewDetails"), TextHelper.GetText("SaveReviewSuccess"), ResourceHelper.GetText("AlertOk"));
    }

    private async Task<bool> SaveAnswers()
    {
        if (AnswerData.Count == 0) return true;
        IsBusy = true;
        try
        {
            var result = await _talentApiClient.SendMutationAsync<AnswerSnapshotMutation>(ReviewDetailsQueries.SaveReviewDetailsQuery(ReviewNode.Pk, AnswerData));
            if (result?.answerSnapshot?.Review != null) ShowReview(result.answerSnapshot.Review);
            AnswerData.Clear();
            return true;
        }
        catch (Exception)
        {
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("SaveReviewError"), ResourceHelper.GetText("AlertOk"));
            return false;
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Every question the current user must answer needs an answer; then, once confirmed, the
    /// answers are saved and the review goes to its next state (a manager answering while the
    /// employee still reflects presubmits instead).
    /// </summary>
    [RelayCommand]
    private async Task Submit()
    {
        var missing = AllQuestions.Count(q => q.IsRequiredForCurrentUser() && !q.HasCurrentUserAnswered());
        if (missing > 0)
        {
            var message = missing == 1
                ? TextHelper.GetText("OneRequiredQuestionMessage")
                : string.Format(TextHelper.GetText("MultipleRequiredQuestionsMessage"), missing);
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), message, ResourceHelper.GetText("AlertOk"));
            return;
        }

        if (!await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("SubmitModalTitle"), TextHelper.GetText("SubmitModalMsg"),
                ResourceHelper.GetText("Submit"), ResourceHelper.GetText("Cancel")))
            return;

        if (!await SaveAnswers()) return;

        IsBusy = true;
        try
        {
            var presubmit = CurrentUser.Pk == ReviewNode.ManagerUser?.Pk && ReviewNode.State == (int)ReviewStates.EmployeeSubmission;
            var request = presubmit
                ? ReviewDetailsQueries.PresubmitSnapshotQuery(ReviewNode.Pk)
                : ReviewDetailsQueries.ApproveSnapshotQuery(ReviewNode.Pk);
            await _talentApiClient.SendMutationAsync<ApproveSnapshotMutation>(request);
        }
        catch (Exception)
        {
            await _alertsHelper.DisplayAlertAsync(ResourceHelper.GetText("Error"), TextHelper.GetText("SaveReviewError"), ResourceHelper.GetText("AlertOk"));
            return;
        }
        finally
        {
            IsBusy = false;
        }

        await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("SubmitReview"), TextHelper.GetText("SubmitSuccessMsg"), ResourceHelper.GetText("AlertOk"));
        await GoBackAndRefresh();
    }
}
