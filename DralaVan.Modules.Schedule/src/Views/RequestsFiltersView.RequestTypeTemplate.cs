/*
 * Builds the row template for request-type filters in code. Each row has a 24×24 SVG checkbox,
 * which two data triggers switch between checked and unchecked images from the item's IsChecked. A
 * tap on it runs a command from the page's binding context. A label beside it shows the item's
 * Text in a style found in resources.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Schedule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestsFiltersView : ContentPage
    {
        public RequestsFiltersView()
        {
            InitializeComponent();
        }

        private DataTemplate CreateRequestTypeItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
                var checkBoxLayout = new StackLayout();

                var checkBoxImage = new SvgCachedImage
                {
                    WidthRequest = 24,
                    HeightRequest = 24,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Start
                };
                // One trigger is added for each state. If IsChecked matches neither value, no
                // setter applies and no image source is set.
                checkBoxImage.Triggers.Add(CreateCheckStateTrigger("true", "checkbox_checked.svg"));
                checkBoxImage.Triggers.Add(CreateCheckStateTrigger("false", "checkbox_unchecked.svg"));

                var tapGesture = new TapGestureRecognizer();
                // The source is the named page element rather than the row. The row's
                // BindingContext is the item itself, so the command has to be reached through the
                // page's context.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RequestTypeCheckBoxTappedCommand", source: vwRequestsFilters));
                // The "." path passes the tapped item itself as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                checkBoxImage.GestureRecognizers.Add(tapGesture);

                checkBoxLayout.Children.Add(checkBoxImage);
                itemLayout.Children.Add(checkBoxLayout);

                var textLabel = new Label();
                textLabel.SetBinding(Label.TextProperty, new Binding("Text"));
                // FindStyle may return null, which leaves the label unstyled.
                textLabel.Style = FindStyle("Body_Regular");
                itemLayout.Children.Add(textLabel);

                return itemLayout;
            });
        }

        private static DataTrigger CreateCheckStateTrigger(string isChecked, string imageSource)
        {
            var trigger = new DataTrigger(typeof(SvgCachedImage))
            {
                Binding = new Binding("IsChecked"),
                Value = isChecked
            };
            trigger.Setters.Add(new Setter
            {
                Property = CachedImage.SourceProperty,
                Value = ((IMarkupExtension)new ImageResourceExtension { Source = imageSource }).ProvideValue(null)
            });
            return trigger;
        }

        private Style FindStyle(string key)
        {
            // Page resources are checked before application resources. A value stored under this
            // key that is not a Style returns null and does not fall through.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}
