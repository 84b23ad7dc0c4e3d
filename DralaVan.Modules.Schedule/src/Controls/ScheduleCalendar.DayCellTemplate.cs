/*
 * Builds the template for one calendar day cell: a bold, centered day number stacked above a small
 * round marker, wrapped in a border that fills the cell. The day text is bound to the cell's own
 * binding context. The text colour is bound to this control's SelectedColor, so all cells share
 * that one colour.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Models;
using Telerik.Maui.Controls.Primitives;
using Telerik.Maui.Controls.Scheduler;
using Telerik.Maui.Controls;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Interfaces;
using Microsoft.Extensions.Logging;
using DralaVan.Shared.Converters;
using DralaVan.Shared.DeviceMonitor;
using DralaVan.Shared.Resources;
using PTO = DralaVan.Shared.QuaviVoity.Models;
using ISU = DralaVan.Shared.Schedule.Models;
using CommunityToolkit.Maui.Extensions;
using Microsoft.Maui.Graphics.Converters;
using Microsoft.Maui.Graphics.Platform;
using DralaVan.Modules.Schedule.Popups;
using DralaVan.Shared.Notification;

namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar : ContentView
{
    private DataTemplate CreateDayCellTemplate()
    {
        // The factory runs once for each cell it creates, so no two cells share a label, marker or
        // border.
        return new DataTemplate(() =>
        {
            var dayLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16d,
                FontAttributes = FontAttributes.Bold
            };
            dayLabel.SetBinding(Label.TextProperty, new Binding("Text"));
            // Setting the source to this binds to the calendar control itself, not to the cell's
            // data.
            dayLabel.SetBinding(Label.TextColorProperty, new Binding("SelectedColor", source: this));

            var appointmentMarker = new AppointmentView
            {
                HeightRequest = 5d,
                WidthRequest = 5d
            };
            // A corner radius equal to the 5 by 5 size makes the marker round.
            appointmentMarker.SetValue(AppointmentView.CornerRadiusProperty, 5d);
            // As built here, the marker has a transparent background, so it takes up space but
            // cannot be seen.
            appointmentMarker.SetValue(AppointmentView.BackgroundColorProperty, Colors.Transparent);

            // Zero spacing keeps the marker directly under the day number.
            var content = new StackLayout
            {
                Spacing = 0d
            };
            content.Children.Add(dayLabel);
            content.Children.Add(appointmentMarker);

            return new RadBorder
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = content
            };
        });
    }
}
