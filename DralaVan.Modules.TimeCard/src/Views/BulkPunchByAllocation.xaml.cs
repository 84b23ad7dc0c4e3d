/*
 * Builds a list row in code: a header label with the item's category name sits above a white
 * bordered frame that shows the chosen labor code and a dropdown chevron. Each text and automation
 * id binds against the row's own binding context. Tapping inside the frame runs the lookup command
 * taken from the element named vwBulkPunch. Styles and colors come from FindStaticResource, which
 * checks the page's resources before the application's and throws when neither has the key.
 */
using System.Collections.Generic;
using FFImageLoading.Svg.Forms;
using DralaVan.Shared.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.TimeCard.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BulkPunchByAllocation : ContentPage
    {
        object LoadDataTemplate () {
            var laborCodesLabel = new Label {
                StyleId = "LaborCodesLabel",
                Style = (Style)FindStaticResource("Body_Regular")
            };
            // The automation id is built from the bound name, so a category named Paint gives
            // "CategoryName Paint" and each row can be found by its category.
            laborCodesLabel.SetBinding(Element.AutomationIdProperty, new Binding("Category.Name", stringFormat: "CategoryName {0}"));
            laborCodesLabel.SetBinding(Label.TextProperty, new Binding("Category.Name"));

            var headerLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0)
            };
            headerLayout.Children.Add(laborCodesLabel);

            var tapGesture = new TapGestureRecognizer {
                NumberOfTapsRequired = 1
            };
            // The row's own binding context is the item, so the command is read from the named
            // element's BindingContext instead; that element is looked up once, when this method
            // runs.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenItemLookupViewCommand", source: FindByName("vwBulkPunch")));
            // The "." path passes the whole row item as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var selectedCodeLabel = new Label {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Style = (Style)FindStaticResource("Body_Regular")
            };
            selectedCodeLabel.SetBinding(Element.AutomationIdProperty, new Binding("SelectedCategory.LaborCodeName", stringFormat: "PropertyName {0}"));
            selectedCodeLabel.SetBinding(Label.TextProperty, new Binding("SelectedCategory.LaborCodeName"));

            var chevronImage = new SvgCachedImage {
                StyleId = "imgChevronTasks",
                AutomationId = "imgChevronTasks",
                WidthRequest = 10,
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = (ImageSource)((IMarkupExtension)new ImageResourceExtension { Source = "dropdown_arrow_gray.svg" }).ProvideValue(null)
            };

            var selectionLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            selectionLayout.SetBinding(Element.AutomationIdProperty, new Binding("Category.Name", stringFormat: "StackLayout {0}"));
            // The tap is attached to the inner layout rather than the header, so only the
            // selection area opens the lookup.
            selectionLayout.GestureRecognizers.Add(tapGesture);
            selectionLayout.Children.Add(selectedCodeLabel);
            selectionLayout.Children.Add(chevronImage);

            var selectionFrame = new Frame {
                BackgroundColor = (Color)FindStaticResource("White"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HasShadow = false,
                BorderColor = (Color)FindStaticResource("Gray500"),
                Margin = new Thickness(0),
                Padding = new Thickness(16, 12),
                Content = selectionLayout
            };

            var laborCodesLayout = new StackLayout {
                StyleId = "slLaborCodes",
                AutomationId = "slLaborCodes",
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 10, 0, 0),
                BackgroundColor = (Color)FindStaticResource("White")
            };
            laborCodesLayout.Children.Add(headerLayout);
            laborCodesLayout.Children.Add(selectionFrame);

            return laborCodesLayout;
        }

        object FindStaticResource (string key) {
            // Page resources are checked first, so a page key shadows an application key of the
            // same name; a null dictionary is skipped.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // Throwing instead of returning null makes a missing key fail while the row is built,
            // so the casts at each call never receive null.
            throw new KeyNotFoundException($"Unable to find a resource with key {key}");
        }
    }
}
