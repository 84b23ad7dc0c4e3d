/*
 * Builds a data template for calendar day cells: each cell is a border holding a bold, centred day
 * label above a small rounded appointment marker. The label text comes from the cell's own binding
 * context, while the label colour and marker colour bind to this control's SelectedColor and
 * AppointmentColor, so every cell shares those two values.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Modules.Schedule.Views;
using DralaVan.Shared.CustomControls;
using DralaVan.Shared.Resources.BusinessLogic.Modules.Schedule.Core.ViewModels;
using DralaVan.Shared.Resources.BusinessLogic.Modules.Schedule.Helpers;
using DralaVan.Shared.Resources.BusinessLogic.Modules.Schedule.Model;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Scheduler;

namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar : ContentView
{
    public ScheduleCalendar()
    {
        InitializeComponent();
    }

    private DataTemplate CreateDayTemplate()
    {
        // The factory lambda runs once per realized cell, so each cell gets its own border, label
        // and marker instances.
        return new DataTemplate(() =>
        {
            var border = new RadBorder
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var stack = new StackLayout { Spacing = 0 };

            var dayLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                FontAttributes = FontAttributes.Bold
            };
            dayLabel.SetBinding(Label.TextProperty, new Binding("Text"));
            // Setting source to this makes the binding read the control, not the cell's context.
            dayLabel.SetBinding(Label.TextColorProperty, new Binding("SelectedColor", source: this));
            stack.Children.Add(dayLabel);

            var appointmentMarker = new AppointmentView
            {
                HeightRequest = 5,
                WidthRequest = 5
            };
            // A radius equal to the 5×5 size makes the marker draw as a dot.
            appointmentMarker.SetValue(AppointmentView.CornerRadiusProperty, 5d);
            appointmentMarker.SetBinding(AppointmentView.BackgroundColorProperty, new Binding("AppointmentColor", source: this));
            stack.Children.Add(appointmentMarker);

            border.Content = stack;
            return border;
        });
    }
}
