namespace DralaVan.Modules.Pay.Views;

using Microsoft.Maui.Controls;
using Label = Microsoft.Maui.Controls.Label;
using SvgCachedImage = global::FFImageLoading.Maui.SvgCachedImage;
using StackLayout = Microsoft.Maui.Controls.StackLayout;
using TapGestureRecognizer = Microsoft.Maui.Controls.TapGestureRecognizer;
using BoxView = Microsoft.Maui.Controls.BoxView;

/// <content>
/// The Partial Views.Pay Class.
/// </content>
public partial class Pay : ContentPage
{
    /// <summary>
    /// Builds one pay stub row in code, in the shape of a DataTemplate body. The root is the
    /// vertical stack, so the tap row and its separator recycle together as one list item.
    /// </summary>
    private object LoadDataTemplate()
    {
        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        Label label = new Label();
        SvgCachedImage svgCachedImage = new SvgCachedImage();
        StackLayout stackLayout = new StackLayout();
        BoxView boxView = new BoxView();
        StackLayout stackLayout2 = new StackLayout();
        stackLayout2.Padding = new Thickness(0);
        stackLayout2.AutomationId = "slPaystubListItem";
        stackLayout2.HorizontalOptions = LayoutOptions.Fill;
        stackLayout2.Orientation = StackOrientation.Vertical;
        stackLayout2.Spacing = 0;
        stackLayout2.VerticalOptions = LayoutOptions.Center;
        stackLayout.Padding = new Thickness(24, 14);
        stackLayout.Orientation = StackOrientation.Horizontal;
        stackLayout.Spacing = 0;
        // The row's binding context is the stub, so the command is bound through the named page
        // view "vwPay" and its BindingContext. If that name is not found, the source is null and
        // tapping does nothing.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateCommand", source: FindByName("vwPay")));
        // Binding "." passes the whole stub object, not just its date, to NavigateCommand.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tapGestureRecognizer.NumberOfTapsRequired = 1;
        // The gesture sits on the inner horizontal stack, so taps on the separator line do not
        // navigate.
        stackLayout.GestureRecognizers.Add(tapGestureRecognizer);
        label.SetBinding(Element.AutomationIdProperty, new Binding("FormattedDate", stringFormat: "FormattedDate {0}"));
        label.SetValue(VisualElement.StyleProperty, FindStaticResource("H4"));
        label.SetBinding(Label.TextProperty, new Binding("FormattedDate"));
        stackLayout.Children.Add(label);
        svgCachedImage.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Microsoft.Maui.Aspect.AspectFit);
        svgCachedImage.SetValue(VisualElement.HeightRequestProperty, 15d);
        // EndAndExpand takes up the leftover width, which pushes the chevron to the right edge
        // after the date label.
        svgCachedImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.EndAndExpand);
        svgCachedImage.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        svgCachedImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        svgCachedImage.SetValue(VisualElement.WidthRequestProperty, 9d);
        stackLayout.Children.Add(svgCachedImage);
        stackLayout2.Children.Add(stackLayout);
        boxView.SetValue(VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
        stackLayout2.Children.Add(boxView);
        return stackLayout2;
    }

    /// <summary>
    /// Page resources are checked first, so a page key of the same name overrides the application
    /// one. If neither has the key, null is returned and the style is cleared.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out object value))
        {
            return value;
        }

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
        {
            return appValue;
        }

        return null;
    }
}
