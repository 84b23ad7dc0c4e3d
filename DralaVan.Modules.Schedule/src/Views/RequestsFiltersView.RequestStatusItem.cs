/*
 * Builds, in code, the row shown for one request-status filter item: a 24x24 SVG checkbox image
 * beside a label bound to the item's Text. Two data triggers on the item's IsChecked switch the
 * image between checked and unchecked SVG sources. A tap on the image runs the page view model's
 * status command, passing the item. Images come from an image resource markup extension, and the
 * label style is looked up in page resources first, then in application resources.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using DralaVan.Shared.Extensions;
using Prism.Events;
using Prism.Ioc;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#pragma warning disable RCS1011
namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestsFiltersView : ContentPage
    {
        private View CreateRequestStatusItem()
        {
            var checkBoxImage = new SvgCachedImage
            {
                WidthRequest = 24d,
                HeightRequest = 24d,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start
            };

            // No default Source is set, so the image appears only once IsChecked matches one of
            // the two trigger values.
            var checkedTrigger = new DataTrigger(typeof(SvgCachedImage))
            {
                Binding = new Binding("IsChecked"),
                Value = "true"
            };
            checkedTrigger.Setters.Add(new Setter
            {
                Property = CachedImage.SourceProperty,
                Value = LoadImage("checkbox_checked.svg")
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
                Value = LoadImage("checkbox_unchecked.svg")
            });
            checkBoxImage.Triggers.Add(uncheckedTrigger);

            var tapGesture = new TapGestureRecognizer();
            // Source: this makes the command resolve against the page's BindingContext instead of
            // the row's item. The parameter bound on the next line is the item itself, so the
            // command learns which status was tapped.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RequestStatusCheckBoxTappedCommand", source: this));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            checkBoxImage.GestureRecognizers.Add(tapGesture);

            var checkBoxContainer = new StackLayout();
            checkBoxContainer.Children.Add(checkBoxImage);

            var item = new StackLayout { Orientation = StackOrientation.Horizontal };
            item.Children.Add(checkBoxContainer);

            var textLabel = new Label();
            textLabel.SetBinding(Label.TextProperty, new Binding("Text"));
            textLabel.Style = FindStyle("Body_Regular");
            item.Children.Add(textLabel);

            return item;
        }

        private static object LoadImage(string source)
        {
            // The extension's value is taken directly, with no service provider, so its image
            // source can be set from code outside XAML.
            var extension = new ImageResourceExtension { Source = source };
            return ((IMarkupExtension)extension).ProvideValue(null);
        }

        private Style FindStyle(string key)
        {
            // Page-level resources take priority over application ones. A key found in neither
            // dictionary makes the application lookup throw.
            if (Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            return (Style)Application.Current.Resources[key];
        }
    }
}
