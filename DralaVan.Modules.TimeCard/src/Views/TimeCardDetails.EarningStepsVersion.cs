/*
 * Drives the time card details page: the constructor resolves the repositories and preference
 * service, a confirmation step gates clock-out, and a finished step sequence builds a ClockOut
 * action from the last known location before calling OnClockOut. Confirming with Yes stops the
 * choreographer, marks the view inactive, waits five seconds, then stops the step element.
 * Navigation hooks push the parsed Id into the view model, raise its Appearing, clear the home
 * view's navigated flag and stop any overlay script and pronunciation audio. Helpers show earning
 * modals, route earning links to time-off approval and play clock-in tones when sounds are
 * enabled.
 */
using Zallaria.Modules.Shared.Models;
using Zallaria.Modules.Shared.ViewModels;
using Zallaria.Modules.TimeCard.ViewModels;
using DralaVan.Modules.Shared.Models;
using DralaVan.Modules.Shared.ViewModels;
using DralaVan.Modules.Shared.Views;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.React.Utils;
using DralaVan.Shared.Assets;
using DralaVan.Shared.Location;
using DralaVan.Shared.Utils;

namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage
{
    public TimeCardDetails()
    {
        InitializeComponent();

		PreferencesService = PreferencesService.Instance;
        _locationRepository = ServiceHelper.GetService<IlocationRepository>();
        PlaceholderElement.FontFamily = Theme.EmployeeReactFont.FontFamily;
        ActionElement.FontFamily = Theme.EmployeeReactFont.FontFamily;

        _timeCardRepository = ServiceHelper.GetService<ITimeCardRepository>();
        _generalRepository = ServiceHelper.GetService<IGeneralRepository>();
    }

    /// <summary>
    /// Each earning row is a two-column grid: the code name takes the remaining width and the
    /// formatted amount sizes to its content on the right.
    /// </summary>
    private static DataTemplate CreateEarningTemplate() => new(() =>
    {
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            }
        };

        var earningCodeNameLabel = new Label();
        earningCodeNameLabel.SetBinding(Label.TextProperty, nameof(Earning.EarningCodeName));
        grid.Add(earningCodeNameLabel, 0, 0);

        var amountFormattedLabel = new Label();
        amountFormattedLabel.SetBinding(Label.TextProperty, nameof(Earning.AmountFormatted));
        grid.Add(amountFormattedLabel, 1, 0);

        return grid;
    });

    private async void StepsElement_OnCompleted(object sender, EventArgs e)
    {
        try
        {
            // The result is true when the user picks Yes, and it is passed on to the choreographer
            // as well as gating the stop below.
            var result = await DisplayAlert(Resources.Resource.ClockOutConfirmation, string.Empty,
                Zallaria.Modules.Shared.Resource.Resource.Yes
                , Zallaria.Modules.Shared.Resource.Resource.No);

            if (choreographer is not null)
            {
                // The theme foreground is made transparent only while the choreographer stops,
                // then set back to the saved value.
                var oldForegroundColor = Theme.Current.ForegroundColor;
                Theme.Current.ForegroundColor = Colors.Transparent;
                await choreographer.StopAsync(result);
                Theme.Current.ForegroundColor = oldForegroundColor;
            }

            if (result)
            {
                ViewActive = false;
                // Five seconds pass between marking the view inactive and stopping the step
                // element.
                await Task.Delay(5000);
                await StepsElement.StopAsync();
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    private async void StepsElement_OnFinished(object sender, EventArgs e)
    {
        try
        {
            PlaceholderElement.IsAnimating = true;
            LocationData = _geolocationService.GetLastGeolocationAcquired();
            // When the page has no Tag, ViewType is "0".
            _model = new ClockAction { Type = ClockActionType.ClockOut, LocationData = LocationData, ViewType = base.Tag != null ? base.Tag.ToString() : "0" };
            await OnClockOut();
        }
        catch (Exception)
        {
            throw;
        }
    }

    protected override async void OnNavigatedFrom(NavigatedFromEventArgs e)
    {
        base.OnNavigatedFrom(e);

        // This is an exact type match, so a subclass of TimecardHomeView would not have its flag
        // cleared.
        if (Home.GetType() == typeof(TimecardHomeView))
        {
            ((TimecardHomeView)Home).TimeCardDetailsNavigatedTo = false;
        }

        await TryStopAudioAsync();
    }

    private async void OnDisplayEarningDetails(EmployeeEarningModel earningModel)
    {
        try
        {
            // Earnings with a blank or missing icon name open no modal.
            if (!string.IsNullOrWhiteSpace(earningModel.IconName))
            {
                ModalScrollView modal = new(new TimeCardEarningsModalContent(earningModel));
                await ModalNavigationService.ShowModalAsync(modal);
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs e)
    {
        base.OnNavigatedTo(e);

        if (ViewModel != null)
        {
            // A missing or non-numeric Id becomes 0, for example "abc" gives TimeCardId 0.
            ViewModel.TimeCardId = int.TryParse(Id, out int id) ? id : 0;
        }

        ModalNavigationService.NavToHome();

        // The cast throws if BindingContext is some other type; a null context only skips
        // Appearing.
        var viewModel = (BaseViewModel)BindingContext;

        if (viewModel is not null)
        {
            viewModel.Appearing();
        }
    }

    public async Task HandleTimeCardClockedIn(object o, EventArgs e)
    {
        // The sender carries the message payload, and the cast throws if it is not a
        // MessageCenterCommunication.
        var args = (MessageCenterCommunication)o;

        await TryPlayTonesAsync(args);
    }

    public async Task HandleClockModalClosing(object o, EventArgs e)
    {
        await ModalNavigationService.ModalBackButtonPressAsync();
    }

    private async Task OpenEarningLinkAsync(OpenEarningLinkModel link)
    {
        try
        {
            var uri = new Uri(link.Url);
            // Both the link and the approval route are made relative to the router base, so they
            // compare as app paths.
            var appUri = Router.BaseUri.MakeRelativeUri(uri);
            var newUri = Router.BaseUri.MakeRelativeUri(RoutesService.ApproveTimeOffUrl);

            // The group-approval flag is stored before the route check, even for links that do not
            // navigate.
            PreferencesService.IsApprovalForEmployee = link.IsGroupApproval;

            // Only links matching the time-off approval route navigate, passing the link Id under
            // the "id" key.
            if (appUri == newUri)
                await Shell.Current.GoToAsync(nameof(TimeOffApprovalPage),
                    new Dictionary<string, object>() { { "id", link.Id } });
        }
        catch (Exception ex)
        {
            ex.HandleExceptionAndDisplay();
        }
    }

    private async Task TryPlayTonesAsync(MessageCenterCommunication args)
    {
        try
        {
            // Tones play only when the stored preference is exactly "1"; a missing key yields an
            // empty string, which leaves sounds off.
            if (args is not null && PreferencesService.Get(PreferenceKey.ClockSounds, string.Empty).Equals("1"))
                TonesPlayer.PlayTimeCardClockedIn(args.State.Equals("ClockedIn", StringComparison.CurrentCultureIgnoreCase));
        }
        catch (Exception ex)
        {
            ex.HandleExceptionAndDisplay();
        }
    }

    private async ValueTask TryStopAudioAsync()
    {
        try
        {
            // A non-null OverlayTask is run as JavaScript text in the host control before
            // pronunciation audio is stopped.
            if (ViewModel.OverlayTask is not null)
                await JSHostControl.EvaluateJavaScriptAsync($"{ViewModel.OverlayTask}");

            await AudioManager.StopPronunciationAsync();
        }
        catch (Exception ex)
        {
            ex.HandleExceptionAndDisplay();
        }
    }
}
