/*
 * Builds in code the visual tree for one paystub row: a tappable horizontal row holding a date
 * label and a right-hand chevron image, stacked above a separator. Tapping the row runs the
 * NavigateCommand found on the binding context of the element named "vwPay", passing the row's own
 * binding context as the parameter. Styles are resolved through FindStaticResource, which looks in
 * page resources first and then in application resources.
 */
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
    /// Each call creates a new set of views, so no views are shared between rows; bindings without
    /// an explicit source resolve against whatever binding context the returned layout inherits.
    /// </summary>
    private object LoadDataTemplate()
    {
        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        Label dateLabel = new Label();
        SvgCachedImage chevronImage = new SvgCachedImage();
        StackLayout rowLayout = new StackLayout();
        BoxView separator = new BoxView();
        StackLayout itemLayout = new StackLayout();
        itemLayout.Padding = new Thickness(0);
        itemLayout.AutomationId = "slPaystubListItem";
        itemLayout.HorizontalOptions = LayoutOptions.Fill;
        itemLayout.Orientation = StackOrientation.Vertical;
        itemLayout.Spacing = 0;
        itemLayout.VerticalOptions = LayoutOptions.Center;
        rowLayout.Padding = new Thickness(24, 14);
        rowLayout.Orientation = StackOrientation.Horizontal;
        rowLayout.Spacing = 0;
        // The command comes from the binding context of the element named "vwPay", looked up when
        // this method runs, not from the row's item.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateCommand", source: FindByName("vwPay")));
        // The "." path binds the whole item, so the command receives the row's data object.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tapGestureRecognizer.NumberOfTapsRequired = 1;
        rowLayout.GestureRecognizers.Add(tapGestureRecognizer);
        // When FormattedDate is "Jan 5", the automation id becomes "FormattedDate Jan 5".
        dateLabel.SetBinding(Element.AutomationIdProperty, new Binding("FormattedDate", stringFormat: "FormattedDate {0}"));
        dateLabel.SetValue(VisualElement.StyleProperty, FindStaticResource("H4"));
        dateLabel.SetBinding(Label.TextProperty, new Binding("FormattedDate"));
        rowLayout.Children.Add(dateLabel);
        chevronImage.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Microsoft.Maui.Aspect.AspectFit);
        chevronImage.SetValue(VisualElement.HeightRequestProperty, 15d);
        // EndAndExpand takes up the leftover width, which pushes the chevron to the row's right
        // edge.
        chevronImage.SetValue(View.HorizontalOptionsProperty, LayoutOptions.EndAndExpand);
        chevronImage.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
        chevronImage.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
        chevronImage.SetValue(VisualElement.WidthRequestProperty, 9d);
        rowLayout.Children.Add(chevronImage);
        itemLayout.Children.Add(rowLayout);
        separator.SetValue(VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
        itemLayout.Children.Add(separator);
        return itemLayout;
    }

    /// <summary>
    /// Page resources win over application resources when both hold the same key; a missing key
    /// yields null.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out object value))
        {
            return value;
        }

        // Application.Current can be null, so the conditional access avoids dereferencing it.
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
        {
            return appValue;
        }

        return null;
    }
}
