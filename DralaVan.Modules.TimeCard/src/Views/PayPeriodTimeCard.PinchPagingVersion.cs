/*
 * Backs a pay-period time card page whose BindingContext must be a PayPeriodTimeCardViewModel,
 * since every handler casts it to that type. The constructor wires the Loaded, Unloaded and
 * SizeChanged events, subscribes to save-success and (on Android) state-update messages, and
 * forwards list scrolling. Size changes reset the list's margin and width and rebuild the page
 * indicator dots from the content width. Loading attaches a pinch gesture that flips the view
 * model's IsPinching flag around the gesture and then refreshes the time card. Appearing and
 * disappearing toggle whether the app may sleep.
 */
using DralaVan.Modules.Shared.Common;
using DralaVan.Modules.Shared.Models.ClockIn;
using DralaVan.Modules.Shared.Models.Messages;
using DralaVan.Modules.Shared.Models.OpenCloseShift;
using DralaVan.Modules.Shared.Services;
using DralaVan.Modules.Shared.Utilities;
using DralaVan.Modules.Shared.ViewModels;
using DralaVan.Modules.Shared.Views;
using DralaVan.Modules.TimeCard.Utilities.Markup;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using Mopups.Services;
using DralaVan.Shared.Utils;
using DralaVan.Shared.Models.TimeCard;
using Microsoft.Maui.Devices;
using DralaVan.Modules.TimeCard.StateLOGIC;
using DralaVan.Modules.TimeCard.Utilities.Markup.Cards;
using Exception = System.Exception;
using DralaVan.Modules.Shared.Common.Colors;
using DralaVan.Modules.Shared.Models;
using DralaVan.Modules.Shared.Models.Messages.TimeCard;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PayPeriodTimeCard
{
    int currentPage = 1;

    public PayPeriodTimeCard()
    {
        try
        {
            InitializeComponent();

            this.Loaded += PayPeriodTimeCard_Loaded;
            this.Unloaded += PayPeriodTimeCard_Unloaded;
            this.SizeChanged += PayPeriodTimeCard_SizeChanged;

            // After a successful save, the page stops handling MergeAndUpdateStates messages and
            // then refreshes the time card; the refresh is posted to the main thread because it
            // touches UI.
            MessagingCenter.Subscribe<object, bool>(this, MessagingCenterMessages.SaveTimeCardSuccessfull, (sender, args) =>
            {
                try
                {
                    MessagingCenter.Unsubscribe<object, StateLogicBase>(this, MessagingCenterMessages.MergeAndUpdateStates);
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        RefreshCurrentTimeCard(true, false);
                    });
                }
                catch (Exception e)
                {
                    ErrorServices.HandleError(e);
                }
            });

            CollectionViewOneDay.Scrolled += CollectionViewOneDay_Scrolled;

            // Android only: an UpdateStates message drops the state keyed by args.Time, e.g.
            // states keyed A and B with args.Time equal to B leave only A. A new dictionary is
            // assigned rather than the old one being edited, so the view model's setter runs. Null
            // args are ignored and any exception is swallowed.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                MessagingCenter.Subscribe<object, StateLogicBase>(this, MessagingCenterMessages.UpdateStates, (sender, args) =>
                {
                    try
                    {
                        if (args == null)
                            return;

                        var currentPageAndroid = ((PayPeriodTimeCardViewModel)BindingContext).TimeCardStates;

                        var purged = currentPageAndroid.Where(x => x.Key != args.Time).ToDictionary();
                        ((PayPeriodTimeCardViewModel)BindingContext).TimeCardStates = purged;
                    }
                    catch (Exception e)
                    {
                        // ignored
                    }
                });
            }
        }
        catch (Exception e)
        {
            ErrorServices.HandleError(e);
        }
    }

    private void PayPeriodTimeCard_SizeChanged(object? sender, EventArgs e)
    {
        // Work is posted to the main thread because it changes layout properties and the indicator
        // children.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            try
            {
                var currentPageIndicators = PayPeriodTimeCardIndicator.Children;
                var isPageless = ((PayPeriodTimeCardViewModel)CollectionViewOneDay.BindingContext).ViewModelMode is ViewModelMode.Pageless;

                // Pageless mode uses a fixed 40-unit side margin; the other mode uses a uniform
                // margin equal to the navigation buttons' width.
                if(isPageless)
                    CollectionViewOneDay.Margin = new Thickness(40, 0, 40, 0);
                else
                    CollectionViewOneDay.Margin = new Thickness(PayPeriodTimeCardNavigationButtons.Width);


                // Dots are cleared before any early return, so a zero width or a single page
                // leaves no dots.
                currentPageIndicators.Clear();

                if (ContentSize.Width <= 0)
                    return;

                // Fractional count of maximum-width containers that fit in the content width.
                var measuredPages = (ContentSize.Width / TimeCardConstants.PaigelessModeMaxContainerWidth);

                if (isPageless)
                {
                    var roundedMeasuredPages = Math.Round(measuredPages);

                    // Snaps to a whole number of containers when that width is less than 40 wider
                    // than the content. For example, with a container width of 400 and content
                    // 1180: 2.95 rounds to 3, 1200 minus 1180 is 20, so WidthRequest becomes 1200
                    // with no margin. Otherwise -1 lets the list size itself.
                    if (TimeCardConstants.PaigelessModeMaxContainerWidth * roundedMeasuredPages - ContentSize.Width < 40)
                    {
                        CollectionViewOneDay.WidthRequest = TimeCardConstants.PaigelessModeMaxContainerWidth * roundedMeasuredPages;
                        CollectionViewOneDay.Margin = 0;
                    }
                    else
                    {
                        CollectionViewOneDay.WidthRequest = -1;
                    }

                    // Pageless mode rounds up, so 2.95 gives three dots.
                    measuredPages = Math.Ceiling(measuredPages);
                }

                if (measuredPages <= 1)
                    return;


                // In the other mode the count stays fractional, and the loop still makes a dot for
                // any partial page (2.3 gives three); only the first dot uses the darker colour.
                for (var i = 0; i < measuredPages; i++)
                {
                    currentPageIndicators.Add(new Border
                    {
                        StrokeThickness = 0,
                        WidthRequest = 24,
                        Stroke = i == 0 ? CBFTheme.PrimaryDark100 : CBFTheme.PrimaryDark50,
                        BackgroundColor = i == 0 ? CBFTheme.PrimaryDark100 : CBFTheme.PrimaryDark50,
                        HeightRequest = 8
                    });
                }
            }
            catch (Exception exception)
            {
            }

        });

    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Keeps the device from sleeping while the page is visible; OnDisappearing re-enables
        // sleep.
        DependencyService.Get<IAppLockService>().CanSleep(false);

        ShellStateService.Instance().ClockInHeaderState.Connect();
    }

    /// <summary>
    /// Lets the view model clean up once the page leaves the visual tree; as an async void handler,
    /// its exceptions are not returned to the caller.
    /// </summary>
    private async void PayPeriodTimeCard_Unloaded(object? sender, EventArgs e)
    {
        await ((PayPeriodTimeCardViewModel)BindingContext).OnDisappearing();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        DependencyService.Get<IAppLockService>().CanSleep(true);

        ShellStateService.Instance().ClockInHeaderState.Connect();
    }

    private void CollectionViewOneDay_Scrolled(object sender, ItemsViewScrolledEventArgs e)
    {
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            // The event args are sent as the payload so Android listeners get the scroll offsets.
            MessagingCenter.Send(this, MessagingCenterMessages.OnScroll, e);
        }
    }

    /// <summary>
    /// Position recorded on pointer press, relative to CollectionViewOneDay; pointer moves measure
    /// their offset from it.
    /// </summary>
    Point secondaryFingerInitialPoint;
    private void Container_OnPointerMoved(object? sender, PointerEventArgs e)
    {
        var secondaryFingerPoint = this.Container.GetPosition(CollectionViewOneDay);

        // Offset of the current pointer position from the one recorded at press.
        var result = secondaryFingerPoint - secondaryFingerInitialPoint;

    }

    private void Container_OnPointerReleased(object? sender, EventArgs e)
    {
    }

    private void Container_OnPointerEntered(object? sender, PointerEventArgs e)
    {

    }

    private void Container_OnPointerExited(object? sender, PointerEventArgs e)
    {

    }

    private void Container_OnPointerPressed(object? sender, EventArgs e)
    {
        secondaryFingerInitialPoint = this.Container.GetPosition(CollectionViewOneDay);
    }

    private void PayPeriodTimeCard_Loaded(object? sender, EventArgs e)
    {
        try
        {
            // The sender is the page itself, so the pinch recognizer covers the whole page.
            var element = (VisualElement)sender!;

            var gesture = new PinchGestureRecognizer();
            element.GestureRecognizers.Add(gesture);
            gesture.PinchUpdated += (sender, args) =>
            {
                switch (args.Status)
                {
                    // The ratio at pinch start is saved so it can be put back when the gesture
                    // ends.
                    case GestureStatus.Started:
                        ((PayPeriodTimeCardViewModel)BindingContext).IsPinching = true;
                        _previousPinchRatio = CurrentPinchRatio;
                        break;
                    case GestureStatus.Running:
                        break;
                    case GestureStatus.Canceled:
                    case GestureStatus.Completed:
                        // Both Canceled and Completed restore the ratio saved at Started and clear
                        // IsPinching, so CurrentPinchRatio ends each gesture at its starting
                        // value; Running updates are ignored.
                        CurrentPinchRatio = _previousPinchRatio;
                        ((PayPeriodTimeCardViewModel)BindingContext).IsPinching = false;
                        break;
                }
            };
            // Loads the time card once the page is in the visual tree, with the same arguments
            // used after a successful save.
            RefreshCurrentTimeCard(true, false);
        }
        catch (Exception ex)
        {
            ErrorServices.HandleError(ex);
        }
    }

    double _previousPinchRatio = 0;
    /// <summary>
    /// Bindable so XAML can bind to the pinch ratio; it starts at -1.
    /// </summary>
    public static readonly BindableProperty CurrentPinchRatioProperty = BindableProperty.Create(
        nameof(CurrentPinchRatio), typeof(double), typeof(PayPeriodTimeCard), -1D);

    public double CurrentPinchRatio
    {
        get => (double)GetValue(CurrentPinchRatioProperty);
        set => SetValue(CurrentPinchRatioProperty, value);
    }
}
