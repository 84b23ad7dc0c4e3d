/*
 * Code-behind for a time card details page that moves between the entries of the view model's
 * TimeDetails list, either by swipe or by dragging a slider. A swipe sends the neighbouring entry
 * to PreviousTimeCardDetailsCommand and the filter view, then moves and fades the current card
 * (_swipeStack) out while the upcoming card (_upcomingStack) fades in. Slider drags do the same
 * gradually and scroll the date list with the slider. Navigating to the page subscribes to
 * PreviousTimeCardDetails changes, and leaving unsubscribes. Any such change snaps the current
 * card back and hides the upcoming one.
 */
namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TimeCardDetails : ContentPage
{
	/// <summary>
	/// Set once a swipe has moved to a neighbour. While either flag is true, slider changes no
	/// longer scroll the date list.
	/// </summary>
	private bool _isShownLeft;
	private bool _isShownRight;
	/// <summary>
	/// True while the slider sits off its resting value, false once it returns to it.
	/// </summary>
	private bool _isManualSlide;

    public TimeCardDetails()
	{
		InitializeComponent();
        // Every re-layout of the date list re-runs the scroll toward the selected period.
        _listDates.LayoutChanged += _listDates_LayoutChanged;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // The filter view opens on the selected entry. If IndexOf gives -1 because the entry isn't
        // in TimeDetails, its date is left as it was.
        if (BindingContext is ViewModels.TimeCardDetailsViewModel { SelectedTimeCardDetails: not null } viewModel)
        {
            var previousIndex = viewModel.TimeDetails.IndexOf(viewModel.SelectedTimeCardDetails);
            if (previousIndex != -1)
            {
                _filterView.Date = viewModel.TimeDetails[previousIndex];
            }
        }
    }
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
        // This subscription pairs with the unsubscribe in OnNavigatedFrom, so the handler stays
        // attached only while the page is shown.
        if (BindingContext is ViewModels.TimeCardDetailsViewModel { PreviousTimeCardDetails: not null } viewModel)
        {
            viewModel.PreviousTimeCardDetails.PropertyChanged += PreviousTimeCardDetails_PropertyChanged;
        }
    }
    protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
	{
        if (BindingContext is ViewModels.TimeCardDetailsViewModel { PreviousTimeCardDetails: not null } viewModel)
        {
            viewModel.PreviousTimeCardDetails.PropertyChanged -= PreviousTimeCardDetails_PropertyChanged;
        }
    }
    /// <summary>
    /// Runs on any property change of the previous details, whichever property it is.
    /// </summary>
    private void PreviousTimeCardDetails_PropertyChanged(object sender, EventArgs e)
    {
        //Reset so the previous time card no longer shows
        _swipeStack.TranslationX = 0;
        _upcomingStack.IsVisible = false;
    }

    private void _swipeDetails_Swiped(object sender, SwipedEventArgs e)
    {
        if (BindingContext is ViewModels.TimeCardDetailsViewModel { SelectedTimeCardDetails: not null } viewModel)
        {
            var currentIndex = viewModel.TimeDetails.IndexOf(viewModel.SelectedTimeCardDetails);

            // A left swipe moves to the next index and a right swipe to the one before. With 5
            // entries at index 2, a left swipe goes to 3. At index 4 it only fades.
            if (e.Direction is SwipeDirection.Left)
            {
                if (currentIndex != viewModel.TimeDetails.Count - 1)
                {
                    // The current card is pushed a full width left, and the incoming card is
                    // parked 1000 to the right before it fades in.
                    _swipeStack.TranslationX = -_swipeStack.Width;

                    viewModel.PreviousTimeCardDetailsCommand.Execute(viewModel.TimeDetails[currentIndex + 1]);
                    _filterView.Date = viewModel.TimeDetails[currentIndex + 1];

                    _isShownLeft = true;

                    _upcomingStack.IsVisible = true;
                    _upcomingTimeCards.TranslationX = 1000;
                }
                else
                {
                    _displaying.Fade();
                }
            }
            else if (e.Direction is SwipeDirection.Right)
            {
                if (currentIndex != 0)
                {
                    _swipeStack.TranslationX = _swipeStack.Width;

                    viewModel.PreviousTimeCardDetailsCommand.Execute(viewModel.TimeDetails[currentIndex - 1]);
                    _filterView.Date = viewModel.TimeDetails[currentIndex - 1];

                    _isShownRight = true;

                    _upcomingStack.IsVisible = true;
                    _upcomingTimeCards.TranslationX = -1000;
                }
                else
                {
                    _displaying.Fade();
                }                
            }
            
            // These flags are read after the command has run, so they pick up any values it set
            // for the new period.
            _filterView.VerifiedVisibility = viewModel.WorkHoursToVerifyVisibility;
            _filterView.PendingVisibility = viewModel.PendingHoursVisibility;
            _filterView.OverviewVisibility = viewModel.OverviewVisibility;
            _filterView.CanVerify = viewModel.CanVerifyTimeCard;
            _filterView.SecondVerifyButtonText = viewModel.SecondVerifyButtonText;

            // On the first period a right swipe, or on the last period a left swipe, has nothing
            // to animate. Only the fade above applies.
            if ((currentIndex == 0 && e.Direction is SwipeDirection.Right) ||
                (currentIndex == viewModel.TimeDetails.Count - 1 && e.Direction is SwipeDirection.Left))
            {
                return;
            }

            // Reached only after a swipe that moved to another period. Swipes at either end have
            // already returned. The old card
            // slides right and fades out while the incoming card fades in, all over 400 ms.
            _swipeStack.TranslateTo(_swipeStack.Width, 600, 400);
            _swipeStack.FadeOut(400);
            _upcomingStack.FadeIn(400);
        }
    }

    private void _listDates_LayoutChanged(object sender, EventArgs e)
    {
        double _y;
        if (BindingContext is ViewModels.TimeCardDetailsViewModel { SelectedTimeCardDetails: not null } viewModel)
        {
            int indexToFind = viewModel.TimeDetails.IndexOf(viewModel.SelectedTimeCardDetails);
            if (_listDates != null)
            {
                // The vertical scroll position stays fixed at 13.
                _y = 13;

                // Issues one animated scroll for each index below the selected one, with x taken
                // from SliderPositionX for that index. For selected index 3 that is three scrolls,
                // for i = 0, 1 and 2. Index 0 or -1 issues none.
                for (int i = 0; i < indexToFind; i += 1)
                {
                    var _x = MacroHelper.SliderPositionX(i, viewModel.TimeDetails[1].Date);

                    MacroHelper.ScrollItemAnimated(_listDates, _x, _y);
                }
            }
        }
        
    }

    private void Slider_ValueChanged(object sender, ValueChangedEventArgs e)
    {
        double result;
        double y;

        if (BindingContext is ViewModels.TimeCardDetailsViewModel { SelectedTimeCardDetails: not null } viewModel)
        {
            int indexToFind = viewModel.TimeDetails.IndexOf(viewModel.SelectedTimeCardDetails);


            // TimeDetails[1] is read only when there are at least two periods; with one, the slider rests at 0.
            var valueChange = viewModel.TimeDetails.Count > 1 ? MacroHelper.SliderValue(e.NewValue, viewModel.TimeDetails[1].Date) : 0;

            // The slider counts as at rest when its value equals this sum of the selected index
            // and the offset.
            var primary = indexToFind + valueChange;

            if (!_isShownRight && !_isShownLeft)
            {
                // The list scroll follows the slider. A value of 0.25 on a 400-wide page scrolls
                // to x = 100.
                result = (e.NewValue * Application.Current.MainPage.Width);

                y = 13;

                _ = _listDates.ScrollToAsync(result, y, true);

            }

            _label.Opacity = MacroHelper.TimeCardSliderLabelOpacity(e.NewValue);


            if (e.NewValue == primary)
            {
                VisualStateManager.GoToState(_slider, "Normal");
                _isManualSlide = false;
                return;
            }

            // A negative value drags toward the earlier entry. On the first entry nothing is
            // previewed, and only the fade runs.
            if (e.NewValue < 0)
            {
                _isManualSlide = true;
                VisualStateManager.GoToState(_slider, "Maximum");

                var previousPrimaryDetails = viewModel.TimeDetails[indexToFind];


                var previousPrimaryDetailsIndex = viewModel.TimeDetails.IndexOf(previousPrimaryDetails);

                if (previousPrimaryDetailsIndex == 0)
                {
                    _displaying.Fade();
                    return;
                }

                _upcomingStack.IsVisible = true;

                // The upcoming card starts 1000 to the left and slides in as the value grows more
                // negative. At -0.25 on a 400-wide page it sits at -1000 + 100 = -900.
                _upcomingTimeCards.TranslationX = -1000 - (e.NewValue * Application.Current.MainPage.Width);

                _upcomingStack.Opacity = MacroHelper.TimeCardDetailsOpacity(e.NewValue);
                // The current card fades twice as fast as the drag. At -0.25 its opacity is 0.5,
                // and at -0.5 it reaches 0.
                _swipeStack.Opacity = 1 + e.NewValue * 2;

            }
            else if (e.NewValue > 0)
            {
                _isManualSlide = true;

                VisualStateManager.GoToState(_slider, "Maximum");

                var previousPrimaryDetails = viewModel.TimeDetails[indexToFind];

                // [^1] is the last entry, so a forward drag from it only fades.
                if (previousPrimaryDetails == viewModel.TimeDetails[^1])
                {
                    _displaying.Fade();
                    return;
                }

                _upcomingStack.IsVisible = true;

                // This mirrors the negative case. At 0.25 on a 400-wide page the card sits at 1000
                // - 100 = 900.
                _upcomingTimeCards.TranslationX = 1000 - (e.NewValue * Application.Current.MainPage.Width);

                _upcomingStack.Opacity = MacroHelper.TimeCardDetailsOpacity(e.NewValue);
                // At 0.25 the opacity is 1 - 0.5 = 0.5.
                _swipeStack.Opacity = 1 - e.NewValue * 2;
            }
        }
    }

}
