/*
 * Builds the calendar's day-cell template: each cell is a border holding a bold, centred day label
 * above a small dot marker.
 */
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics.Platform;
using DralaVan.Core.Converters;
using DralaVan.Core.Enums.Extensions;
using DralaVan.Core.Models.Extensions;
using DralaVan.Core.ObjectModels.Delegates;
using DralaVan.Core.UI;
using DralaVan.Localization.Shared;
using DralaVan.Modules.Schedule.Converters;
using DralaVan.Modules.Schedule.Services;
using DralaVan.Modules.Schedule.ViewModels;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Scheduler;

namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar : ContentView
{
    private static DataTemplate CreateDayCellTemplate()
    {
        // The factory lambda runs for each cell the template creates, so every cell gets its own
        // border, stack, label and marker instead of sharing one set.
        return new DataTemplate(() =>
        {
            var border = new RadBorder
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            // Zero spacing keeps the marker directly beneath the label text.
            var stack = new StackLayout
            {
                Spacing = 0
            };

            var label = new Label
            {
                TextColor = Color.FromRgb(48, 49, 51),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                FontAttributes = FontAttributes.Bold
            };
            // The path is resolved against the cell's binding context, so that object must expose
            // a Text property for anything to appear.
            label.SetBinding(Label.TextProperty, "Text");
            stack.Children.Add(label);

            // A 5 by 5 view with corner radius 5 renders as a rounded dot; with a transparent
            // background and no bindings set here, it starts out invisible.
            var marker = new AppointmentView();
            marker.SetValue(AppointmentView.CornerRadiusProperty, 5d);
            marker.SetValue(VisualElement.HeightRequestProperty, 5d);
            marker.SetValue(VisualElement.WidthRequestProperty, 5d);
            marker.SetValue(AppointmentView.BackgroundColorProperty, Colors.Transparent);
            stack.Children.Add(marker);

            border.Content = stack;
            return border;
        });
    }
}
