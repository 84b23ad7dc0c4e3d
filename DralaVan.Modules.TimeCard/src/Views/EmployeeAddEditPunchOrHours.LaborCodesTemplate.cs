/*
 * Builds the item template for labor code categories: each item shows a required asterisk and the
 * category name, then a bordered row with the item's selected labor code name and a dropdown
 * chevron. Tapping the row runs the page view model's lookup command for that item. FindResource
 * looks up colors and styles, checking the page's resources before the application's.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.TimeCard.Views;

public partial class EmployeeAddEditPunchOrHours : ContentPage
{
    private DataTemplate CreateLaborCodesTemplate()
    {
        // The factory runs once for each item the template is applied to, so each item gets its
        // own views, bound to that item's binding context.
        return new DataTemplate(() =>
        {
            var slLaborCodes = new StackLayout
            {
                Padding = new Thickness(0, 10, 0, 0),
                AutomationId = "slLaborCodes",
                BackgroundColor = (Color)FindResource("White"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var header = new StackLayout
            {
                Padding = new Thickness(0),
                Orientation = StackOrientation.Horizontal
            };

            var requiredMarker = new Label
            {
                AutomationId = "astrPerson",
                Style = (Style)FindResource("H3"),
                Text = "*",
                TextColor = (Color)FindResource("error-default")
            };
            header.Children.Add(requiredMarker);

            var laborCodesLabel = new Label
            {
                Style = (Style)FindResource("Body_Regular")
            };
            // The string format gives each label a distinct AutomationId; for example, a category
            // named "Shop" yields "PropertyName Shop".
            laborCodesLabel.SetBinding(Element.AutomationIdProperty, new Binding("Category.Name", stringFormat: "PropertyName {0}"));
            laborCodesLabel.SetBinding(Label.TextProperty, new Binding("Category.Name"));
            header.Children.Add(laborCodesLabel);

            slLaborCodes.Children.Add(header);

            var selectorFrame = new Frame
            {
                Margin = new Thickness(0),
                Padding = new Thickness(16, 12),
                BackgroundColor = (Color)FindResource("White"),
                BorderColor = (Color)FindResource("Gray500"),
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var selector = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            // The row's AutomationId follows the selected labor code, so it changes whenever
            // SelectedCategory.LaborCodeName changes.
            selector.SetBinding(Element.AutomationIdProperty, new Binding("SelectedCategory.LaborCodeName", stringFormat: "StackLayout {0}"));

            var tapGesture = new TapGestureRecognizer();
            // The source is the page rather than the item, so the command comes from the page's
            // view model even though the row's binding context is a single category item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenItemLookupViewCommand", source: this));
            // The "." path passes the tapped item itself, which tells the command which category's
            // labor code to look up.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tapGesture.NumberOfTapsRequired = 1;
            selector.GestureRecognizers.Add(tapGesture);

            var laborCodeName = new Label
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Style = (Style)FindResource("Body_Regular"),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            laborCodeName.SetBinding(Element.AutomationIdProperty, new Binding("SelectedCategory.LaborCodeName", stringFormat: "PropertyName {0}"));
            laborCodeName.SetBinding(Label.TextProperty, new Binding("SelectedCategory.LaborCodeName"));
            selector.Children.Add(laborCodeName);

            var imgChevronTasks = new SvgCachedImage
            {
                AutomationId = "imgChevronTasks",
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 10
            };
            // The image source is built from a plain resource name through FFImageLoading's
            // converter, the same conversion a string attribute would get in XAML.
            imgChevronTasks.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("dropdown_arrow_gray"));
            selector.Children.Add(imgChevronTasks);

            selectorFrame.Content = selector;
            slLaborCodes.Children.Add(selectorFrame);

            return slLaborCodes;
        });
    }

    /// <summary>
    /// When neither dictionary holds the key, it returns null, and the casts at the call sites pass
    /// that null on as the property value.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        // The Application.Current null check keeps the lookup from throwing when no application
        // instance exists.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
