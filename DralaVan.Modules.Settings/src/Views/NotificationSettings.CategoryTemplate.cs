/*
 * Builds the data template for one notification preference category: a shaded header label bound
 * to the category name, above a vertical list bound to the category's items, each drawn with the
 * template from CreateNotificationItemTemplate. Styles and colors are looked up by key in the
 * page's resources first, then in the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Models.Notifications;

namespace DralaVan.Modules.Settings.Views;

public partial class NotificationSettings : ContentPage
{
    private DataTemplate CreatePreferenceCategoryTemplate()
    {
        // Returns null when neither dictionary has the key, so the Style cast below gives null and
        // the label keeps its default look.
        object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }

        return new DataTemplate(() =>
        {
            var categoryLabel = new Label
            {
                Style = FindResource("Body_Regular") as Style
            };
            // The automation id is formatted from the category, so a category "Email" gives
            // "lbl_Email".
            categoryLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(MobilePreferencesDisplay.Category), stringFormat: "lbl_{0}"));
            categoryLabel.SetBinding(Label.TextProperty, nameof(MobilePreferencesDisplay.Category));

            var header = new StackLayout
            {
                Padding = new Thickness(24, 20, 24, 10),
                Spacing = 0
            };
            header.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
            header.Children.Add(categoryLabel);

            var itemsLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Fill
            };
            itemsLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
            itemsLayout.SetBinding(BindableLayout.ItemsSourceProperty, nameof(MobilePreferencesDisplay.Items));
            // Runs inside the template factory, so each inflated category gets its own item
            // template.
            BindableLayout.SetItemTemplate(itemsLayout, CreateNotificationItemTemplate());

            var container = new StackLayout
            {
                Padding = new Thickness(0),
                Orientation = StackOrientation.Vertical,
                Spacing = 0
            };
            // The header is added first, so the vertical stack shows it above the items.
            container.Children.Add(header);
            container.Children.Add(itemsLayout);

            return container;
        });
    }
}
