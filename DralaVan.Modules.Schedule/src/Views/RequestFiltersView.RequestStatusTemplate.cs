/*
 * Builds the filter page's request-status list rows and binds the page to its view model. Each row
 * shows an SVG checkbox whose image follows the item's IsChecked value, plus a label bound to the
 * item's Text. Tapping the checkbox runs the view model's RequestStatusCheckBoxTappedCommand with
 * the row's item as the parameter. Label styles are looked up in the page resources first, then in
 * the application resources.
 */
using ImageSourceConverter = Microsoft.Maui.Controls.ImageSourceConverter;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DralaVan.Modules.Schedule.Views;

public partial class RequestFiltersView : ContentPage
{
    public RequestFiltersView(DralaVan.Modules.Schedule.ViewModels.RequestFiltersViewModel vm)
    {
        InitializeComponent();
        // The item templates find the page by this name.
        Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, new Microsoft.Maui.Controls.Internals.NameScope());
        Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this).RegisterName("vRequestFiltersView", this);
        // The binding context is set after InitializeComponent, and the template's command binding
        // reads BindingContext from this page.
        BindingContext = vm;
    }

    private DataTemplate CreateRequestStatusItemTemplate()
    {
        // Each time the template is realised, this lambda runs again, so every row gets its own
        // controls, triggers and gesture recogniser.
        return new DataTemplate(() =>
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0, 0, 10, 5)
            };

            var checkBoxImage = new SvgCachedImage
            {
                WidthRequest = 24,
                HeightRequest = 24,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 5, 0)
            };

            // There is one trigger for each state, and each one picks the image source; if
            // IsChecked matches neither value, no trigger sets a source.
            var checkedTrigger = new DataTrigger(typeof(SvgCachedImage))
            {
                Binding = new Binding("IsChecked"),
                Value = "true"
            };
            checkedTrigger.Setters.Add(new Setter
            {
                Property = CachedImage.SourceProperty,
                Value = new ImageSourceConverter().ConvertFromInvariantString("checkbox_checked")
            });
            checkBoxImage.Triggers.Add(checkedTrigger);

            var uncheckedTrigger = new DataTrigger(typeof(SvgCachedImage))
            {
                Binding = new Binding("IsChecked"),
                Value = "false"
            };
            uncheckedTrigger.Setters.Add(new Setter
            {
                Property = CachedImage.SourceProperty,
                Value = new ImageSourceConverter().ConvertFromInvariantString("checkbox_unchecked")
            });
            checkBoxImage.Triggers.Add(uncheckedTrigger);

            var tapGesture = new TapGestureRecognizer();
            // The source is the page rather than the item, so the path reaches the view model's
            // command, while the "." parameter passes the item itself.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.RequestStatusCheckBoxTappedCommand", source: this));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            checkBoxImage.GestureRecognizers.Add(tapGesture);

            var imageContainer = new StackLayout();
            imageContainer.Children.Add(checkBoxImage);
            row.Children.Add(imageContainer);

            var textLabel = new Label();
            textLabel.SetBinding(Label.TextProperty, new Binding("Text"));
            // The style is looked up once per row when the row is built; a missing key gives null
            // and leaves the label's default style.
            textLabel.Style = FindStyle("Body_Regular");
            row.Children.Add(textLabel);

            return row;
        });
    }

    private Style FindStyle(string key)
    {
        // If the page holds the key but its value is not a Style, the lookup moves on to the
        // application resources.
        if (Resources != null && Resources.TryGetValue(key, out var pageValue) && pageValue is Style pageStyle)
        {
            return pageStyle;
        }

        if (Application.Current?.Resources != null
            && Application.Current.Resources.TryGetValue(key, out var appValue)
            && appValue is Style appStyle)
        {
            return appStyle;
        }

        return null;
    }
}
