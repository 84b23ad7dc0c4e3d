using System.Collections.Specialized;
using DralaVan.Modules.Reviews.Helpers;
using DralaVan.Modules.Reviews.Models;
using DralaVan.Modules.Reviews.ViewModels;

namespace DralaVan.Modules.Reviews.Views;

/// <summary>
/// A calculated rating: the weighted mean of the ratings given to its member questions. The saved
/// values show as they came; the current user's value is worked out again whenever an answer changes.
/// </summary>
public partial class QuestionCalculatedRating : ContentView
{
    public static readonly BindableProperty ReviewViewModelProperty = BindableProperty.Create(
        nameof(ReviewViewModel), typeof(ReviewDetailsViewModel), typeof(QuestionCalculatedRating),
        propertyChanged: (view, oldValue, newValue) =>
        {
            var self = (QuestionCalculatedRating)view;
            if (oldValue is ReviewDetailsViewModel oldVm) oldVm.AnswerData.CollectionChanged -= self.OnAnswersChanged;
            if (newValue is ReviewDetailsViewModel newVm) newVm.AnswerData.CollectionChanged += self.OnAnswersChanged;
            self.ShowCurrentUserRating();
        });

    public ReviewDetailsViewModel ReviewViewModel
    {
        get => (ReviewDetailsViewModel)GetValue(ReviewViewModelProperty);
        set => SetValue(ReviewViewModelProperty, value);
    }

    public QuestionCalculatedRating()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        ShowCurrentUserRating();
    }

    private void OnAnswersChanged(object sender, NotifyCollectionChangedEventArgs e) => ShowCurrentUserRating();

    private void ShowCurrentUserRating()
    {
        var vm = ReviewViewModel;
        var isAnswerer = BindingContext is QuestionAndAnswers { CurrentUserIsEmployee: true } or QuestionAndAnswers { CurrentUserIsManager: true };
        CurrentUserRating.IsVisible = vm?.CurrentUser != null && isAnswerer;
        if (!CurrentUserRating.IsVisible || BindingContext is not QuestionAndAnswers { Question: CalculatedRatingQuestionType question })
            return;

        var value = vm.CalculateRating(question, vm.CurrentUser.Pk);
        CurrentUserRating.Text = value.HasValue
            ? $"{value:0.##} / {question.MaxValue}"
            : TextHelper.GetText("CalculatedRatingCannotCalculate");
    }
}
