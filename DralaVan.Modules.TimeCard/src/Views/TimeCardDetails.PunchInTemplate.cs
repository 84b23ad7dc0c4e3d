/*
 * Builds in code the row shown for a punch-in entry. The row is a borderless frame, visible only
 * while the bound punch's ValidInPunch is true, holding a horizontal gray strip with a punch-in
 * icon, a translated "IN" label and the bound InTime text. Tapping the strip runs
 * EditInPunchCommand from vwTimeCardDailyDetails's binding context. Styles and colors come from
 * LookupStaticResource, which checks the page's resources before the application's.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Extensions;
using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage
{
    /// <summary>
    /// Every binding here resolves against the binding context the frame inherits, so that context
    /// must expose ValidInPunch and InTime.
    /// </summary>
    private object LoadPunchInTemplate()
    {
        Frame result = new Frame();
        result.Padding = new Thickness(1, 1, 1, 1);
        result.CornerRadius = 0;
        result.HasShadow = false;
        result.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(TimeCardDetails_Punch.ValidInPunch)));

        StackLayout stackLayout = new StackLayout();
        stackLayout.Padding = new Thickness(5, 0, 5, 0);
        stackLayout.SetValue(VisualElement.BackgroundColorProperty, LookupStaticResource("Gray100"));
        stackLayout.Orientation = StackOrientation.Horizontal;
        stackLayout.Spacing = 5d;

        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        // The command lives on the outer view's context, not on the punch, so
        // vwTimeCardDailyDetails is the explicit source; the "." parameter passes the row's own
        // context, the punch, to the command.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.EditInPunchCommand", source: vwTimeCardDailyDetails));
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tapGestureRecognizer.NumberOfTapsRequired = 1;
        stackLayout.GestureRecognizers.Add(tapGestureRecognizer);

        SvgCachedImage punchInImage = new SvgCachedImage();
        punchInImage.Margin = new Thickness(5, 16, 5, 16);
        punchInImage.HeightRequest = 10d;
        punchInImage.HorizontalOptions = LayoutOptions.Start;
        // The converter turns the "punch_in" string into an image source, as XAML would for a
        // Source attribute.
        punchInImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("punch_in"));
        punchInImage.VerticalOptions = LayoutOptions.CenterAndExpand;
        punchInImage.WidthRequest = 10d;
        stackLayout.Children.Add(punchInImage);

        Label inLabel = new Label();
        inLabel.Margin = new Thickness(0, 2, 0, 0);
        // StartAndExpand lets this label take the spare width, pushing the time label to the far
        // end.
        inLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        inLabel.SetValue(VisualElement.StyleProperty, LookupStaticResource("Body_Regular"));
        // The markup extension is called directly with no service provider, so the translated text
        // is set when the row is built.
        inLabel.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = "IN" }).ProvideValue(null));
        inLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
        stackLayout.Children.Add(inLabel);

        Label inTimeLabel = new Label();
        inTimeLabel.Margin = new Thickness(0, 2, 5, 0);
        inTimeLabel.HorizontalOptions = LayoutOptions.End;
        inTimeLabel.SetValue(VisualElement.StyleProperty, LookupStaticResource("Body_Regular"));
        inTimeLabel.SetBinding(Label.TextProperty, new Binding(nameof(TimeCardDetails_Punch.InTime)));
        inTimeLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
        stackLayout.Children.Add(inTimeLabel);

        result.SetValue(ContentView.ContentProperty, stackLayout);
        return result;
    }

    /// <summary>
    /// Page resources win over application resources with the same key; a missing key returns null,
    /// and that null is then assigned as the style or background.
    /// </summary>
    private object LookupStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        // Application.Current can be null, so it is checked before its resources are read.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
