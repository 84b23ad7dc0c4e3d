/*
 * Builds an item template for the scheduler: a border holding a bold, centered label bound to each
 * item's Text, with a small 5×5 appointment view stacked below it.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar : ContentView {
    /// <summary>
    /// The factory lambda runs once for each item the template realizes, so every item gets its own
    /// controls.
    /// </summary>
    private DataTemplate CreateAppointmentTemplate() {
        return new DataTemplate(() => {
            var border = new RadBorder {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var stackLayout = new StackLayout { Spacing = 0 };

            var label = new Label {
                TextColor = new Color(48, 49, 51),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                FontAttributes = FontAttributes.Bold
            };
            // With no explicit source, this binds against each item's BindingContext.
            label.SetBinding(Label.TextProperty, "Text");
            stackLayout.Children.Add(label);

            var appointmentView = new Telerik.Maui.Controls.Scheduler.AppointmentView();
            appointmentView.SetValue(Telerik.Maui.Controls.Scheduler.AppointmentView.CornerRadiusProperty, 5d);
            appointmentView.HeightRequest = 5;
            appointmentView.WidthRequest = 5;
            // The source is this ScheduleCalendar, not the item, so every item shows the same
            // control-level AppointmentColor.
            appointmentView.SetBinding(Telerik.Maui.Controls.Scheduler.AppointmentView.BackgroundColorProperty, new Binding("AppointmentColor", source: this));
            stackLayout.Children.Add(appointmentView);

            border.Content = stackLayout;
            return border;
        });
    }
}
