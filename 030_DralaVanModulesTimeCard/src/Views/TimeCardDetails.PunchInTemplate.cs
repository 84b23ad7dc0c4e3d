using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Extensions;
using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage
{
    /// <summary>
    /// Builds one punch-list row for a clock-in punch; meant as a template body, so bindings
    /// resolve against a TimeCardDetails_Punch context.
    /// </summary>
    private object LoadPunchInTemplate()
    {
        Frame result = new Frame();
        result.Padding = new Thickness(1, 1, 1, 1);
        result.CornerRadius = 0;
        result.HasShadow = false;
        // The whole row is hidden unless the punch's ValidInPunch is true.
        result.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(TimeCardDetails_Punch.ValidInPunch)));

        StackLayout parent0 = new StackLayout();
        parent0.Padding = new Thickness(5, 0, 5, 0);
        parent0.SetValue(VisualElement.BackgroundColorProperty, LookupStaticResource("Gray100"));
        parent0.Orientation = StackOrientation.Horizontal;
        parent0.Spacing = 5d;

        TapGestureRecognizer w2 = new TapGestureRecognizer();
        // The command lives on the page-level view model, so it binds through
        // vwTimeCardDailyDetails rather than the row's own punch context.
        w2.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.EditInPunchCommand", source: vwTimeCardDailyDetails));
        // Passes the row's punch itself to the edit command.
        w2.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        w2.NumberOfTapsRequired = 1;
        parent0.GestureRecognizers.Add(w2);

        SvgCachedImage w3 = new SvgCachedImage();
        w3.Margin = new Thickness(5, 16, 5, 16);
        w3.HeightRequest = 10d;
        w3.HorizontalOptions = LayoutOptions.Start;
        w3.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("punch_in"));
        w3.VerticalOptions = LayoutOptions.CenterAndExpand;
        w3.WidthRequest = 10d;
        parent0.Children.Add(w3);

        Label w4 = new Label();
        w4.Margin = new Thickness(0, 2, 0, 0);
        w4.HorizontalOptions = LayoutOptions.StartAndExpand;
        w4.SetValue(VisualElement.StyleProperty, LookupStaticResource("Body_Regular"));
        // Resolves the translated text once at build time, so the label does not follow a later
        // language change.
        w4.SetValue(Label.TextProperty, ((IMarkupExtension)new TranslateResourceExtension { Text = "IN" }).ProvideValue(null));
        w4.VerticalOptions = LayoutOptions.CenterAndExpand;
        parent0.Children.Add(w4);

        Label w5 = new Label();
        w5.Margin = new Thickness(0, 2, 5, 0);
        w5.HorizontalOptions = LayoutOptions.End;
        w5.SetValue(VisualElement.StyleProperty, LookupStaticResource("Body_Regular"));
        w5.SetBinding(Label.TextProperty, new Binding(nameof(TimeCardDetails_Punch.InTime)));
        w5.VerticalOptions = LayoutOptions.CenterAndExpand;
        parent0.Children.Add(w5);

        result.SetValue(ContentView.ContentProperty, parent0);
        return result;
    }

    /// <summary>
    /// Looks in page resources first, then application resources; returns null when neither has the
    /// key, leaving that property unset.
    /// </summary>
    private object LookupStaticResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
