/*
 * Builds the page for handling a missed punch, with a back button and an "in" punch row built in
 * code. Both constructors load the XAML before setting the BindingContext. Back navigation pops
 * the page when an EditPunch page sits directly beneath it, and otherwise jumps to the absolute
 * TimeHome route. Each row binds to a PunchTimes item and takes its styles from page resources
 * first, then from application resources.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.Extensions;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Models.TimeSheet;

namespace DralaVan.Modules.TimeCard.Views;

/// <summary>
/// HandleMissedPunch view
/// </summary>
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HandleMissedPunch : ContentPage
{
    /// <summary>
    /// When no view model is passed, the BindingContext is left as it was.
    /// </summary>
    public HandleMissedPunch(HandleMissedPunchViewModel? viewModel = null)
    {
        InitializeComponent();
        if (viewModel != null)
        {
            BindingContext = viewModel;
        }
    }

    public HandleMissedPunch(PunchTimes punchTimes, 
        HandleMissedPunchViewModel? viewModel)
    {
        InitializeComponent();

        // Unlike the other constructor, this assigns the view model even when it is null.
        BindingContext = viewModel;
    }

    /// <summary>
    /// Each access creates a new DataTemplate, which calls CreateInPunchRow once for every item it
    /// renders.
    /// </summary>
    private DataTemplate InPunchTemplate => new DataTemplate(CreateInPunchRow);
    
    private async void OnBackClick(object sender, EventArgs e)
    {
        // NavigationStack includes the current page, so this checks the entry just below it.
        var history = Navigation.NavigationStack.SkipLast(1).LastOrDefault();
        // The type must match exactly, so a page derived from EditPunch still leads to TimeHome.
        if (history != null && (history.GetType() == typeof(EditPunch)))
            await Navigation.PopAsync();
        else
            await Shell.Current.GoToAsync("//TimeHome", true);
    }

    private object CreateInPunchRow()
    {
        var frame = new Frame
        {
            Padding = new Thickness(1),
            CornerRadius = 0,
            HasShadow = false
        };
        // Bindings resolve against each item's BindingContext, so the whole frame is hidden when
        // ValidInPunch is false.
        frame.SetBinding(VisualElement.IsVisibleProperty, nameof(PunchTimes.ValidInPunch));

        var row = new StackLayout
        {
            Padding = new Thickness(16, 0),
            Orientation = StackOrientation.Horizontal,
            Spacing = 5
        };
        row.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));

        var icon = new SvgCachedImage
        {
            Margin = new Thickness(0, 16, 5, 16),
            HeightRequest = 10,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 10
        };
        icon.SetValue(CachedImage.SourceProperty,
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("punch_in"));
        row.Children.Add(icon);

        var inLabel = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        inLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        // The "IN" key is translated once, when the row is created, and ProvideValue gets no
        // service provider.
        inLabel.SetValue(Label.TextProperty,
            ((IMarkupExtension)new TranslateResourceExtension { Text = "IN" }).ProvideValue(null!));
        row.Children.Add(inLabel);

        var timeLabel = new Label
        {
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        timeLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        timeLabel.SetBinding(Label.TextProperty, nameof(PunchTimes.InTime));
        row.Children.Add(timeLabel);

        frame.Content = row;
        return frame;
    }

    private object? FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        // Returns null if neither dictionary holds the key or there is no current Application.
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }
}
