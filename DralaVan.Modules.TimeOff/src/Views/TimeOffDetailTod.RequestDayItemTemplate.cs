/*
 * Builds, in code, the visual tree for one requested day in a time-off detail list: a header row
 * with day and date labels, an optional partial-day block, and a separator at the bottom. Each
 * label binds by property name to a TimeOffRequestDay, so the tree only shows data once its
 * binding context is set to such an item. Styles are looked up by resource key at runtime, so they
 * follow whatever the app's resource dictionaries hold.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Modules.TimeOff.Models;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOffDetailTod : ContentPage
{
    private sealed partial class RequestDayItemTemplate
    {
        /// <summary>
        /// Each call creates a fresh element tree, so items never share controls; the root is a
        /// vertical StackLayout with zero spacing, so the header, partial block and separator sit
        /// flush against each other.
        /// </summary>
        internal object LoadDataTemplate()
        {
            var dayItemLayout = new StackLayout
            {
                Padding = new Thickness(0),
                AutomationId = "dayItem",
                HorizontalOptions = LayoutOptions.Fill,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center
            };

            var headerLayout = new StackLayout
            {
                Margin = new Thickness(24, 8, 24, 16),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center
            };

            var dayLabel = new Label
            {
                AutomationId = "lblDayDisplay",
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center
            };
            AutomationProperties.SetIsInAccessibleTree(dayLabel, true);
            // A dynamic resource rather than a fixed style, so the label follows the "H4" entry
            // even if that resource is replaced after the item is built.
            dayLabel.SetDynamicResource(VisualElement.StyleProperty, "H4");
            // The binding path is relative to the item's binding context, and nameof keeps it in
            // step if the property is renamed.
            dayLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestDay.DayDisplay));
            headerLayout.Children.Add(dayLabel);

            var dateLabel = new Label
            {
                AutomationId = "lblDateDisplay",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center
            };
            AutomationProperties.SetIsInAccessibleTree(dateLabel, true);
            dateLabel.SetDynamicResource(VisualElement.StyleProperty, "H4");
            dateLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestDay.DateDisplay));
            headerLayout.Children.Add(dateLabel);

            dayItemLayout.Children.Add(headerLayout);

            var partialLayout = new StackLayout
            {
                Margin = new Thickness(24, 0, 0, 10),
                AutomationId = "slIsPartial",
                Orientation = StackOrientation.Vertical
            };
            // The whole partial block is hidden unless IsPartial is true, so a full day shows only
            // its header and separator.
            partialLayout.SetBinding(VisualElement.IsVisibleProperty, nameof(TimeOffRequestDay.IsPartial));

            var partialDayLabel = new Label
            {
                AutomationId = "lblTimeOffType",
                VerticalOptions = LayoutOptions.Center
            };
            partialDayLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            // The translated text is resolved once, here, with no service provider and set as a
            // plain value, so it does not change for the life of this item.
            var partialDayText = ((IMarkupExtension)new TranslateResourceExtension { Text = "PartialDay" }).ProvideValue(null);
            partialDayLabel.SetValue(Label.TextProperty, partialDayText);
            partialLayout.Children.Add(partialDayLabel);

            var timeOffForDayLabel = new Label
            {
                AutomationId = "lblTimeOffForDay",
                VerticalOptions = LayoutOptions.Center
            };
            timeOffForDayLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            // This label sits inside the partial block, so it is seen only for partial days.
            timeOffForDayLabel.SetBinding(Label.TextProperty, nameof(TimeOffRequestDay.TimeOffSpanDisplay));
            partialLayout.Children.Add(timeOffForDayLabel);

            dayItemLayout.Children.Add(partialLayout);

            // Added last, so every day item ends with a separator line below its content.
            var separator = new BoxView();
            separator.SetDynamicResource(VisualElement.StyleProperty, "Gray_Separator");
            dayItemLayout.Children.Add(separator);

            return dayItemLayout;
        }
    }
}
