/*
 * Builds the row template for a list of request types: each row is a horizontal layout with a
 * 24×24 SVG checkbox image and a text label. The row's item supplies IsChecked, which picks the
 * checkbox image, and Text, which fills the label. Tapping the image sends the item to a command
 * on the page's view model.
 */
namespace DralaVan.Modules.Schedule.Views;

using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RequestFiltersView : ContentPage
{
    /// <summary>
    /// The factory lambda runs for each row the list creates, so every row gets its own image,
    /// triggers, gesture and label.
    /// </summary>
    private DataTemplate CreateRequestTypeItemTemplate() => new DataTemplate(() =>
    {
        var imageSourceConverter = new FFImageLoading.Maui.ImageSourceConverter();

        var checkBoxImage = new SvgCachedImage
        {
            WidthRequest = 24,
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(0, 0, 5, 0),
        };

        // The two triggers set the image source from the item's IsChecked, one for the checked
        // value and one for the unchecked value.
        var checkedTrigger = new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("IsChecked"),
            Value = "true",
        };
        checkedTrigger.Setters.Add(new Setter
        {
            Property = CachedImage.SourceProperty,
            Value = imageSourceConverter.ConvertFromInvariantString("checkbox_checked"),
        });
        checkBoxImage.Triggers.Add(checkedTrigger);

        var uncheckedTrigger = new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("IsChecked"),
            Value = "false",
        };
        uncheckedTrigger.Setters.Add(new Setter
        {
            Property = CachedImage.SourceProperty,
            Value = imageSourceConverter.ConvertFromInvariantString("checkbox_unchecked"),
        });
        checkBoxImage.Triggers.Add(uncheckedTrigger);

        var tapGesture = new TapGestureRecognizer();
        // The source is the element named vRequestFiltersView, so the command comes from that
        // element's BindingContext rather than from the row item.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("BindingContext.RequestTypeCheckBoxTappedCommand", source: FindByName("vRequestFiltersView")));
        // Binding "." passes the row's own item as the command parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        checkBoxImage.GestureRecognizers.Add(tapGesture);

        var checkBoxLayout = new StackLayout();
        checkBoxLayout.Children.Add(checkBoxImage);

        // Looks up the style in the page's resources first and falls back to the application-wide
        // resources when the page has none.
        var textLabel = new Label
        {
            Style = (Style)(Resources.TryGetValue("Body_Regular", out var style)
                ? style
                : Application.Current.Resources["Body_Regular"]),
        };
        textLabel.SetBinding(Label.TextProperty, new Binding("Text"));

        var itemLayout = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Padding = new Thickness(0, 0, 10, 5),
        };
        itemLayout.Children.Add(checkBoxLayout);
        itemLayout.Children.Add(textLabel);

        return itemLayout;
    });
}
