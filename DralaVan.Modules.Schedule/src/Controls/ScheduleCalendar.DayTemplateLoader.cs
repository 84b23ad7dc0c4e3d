/*
 * Builds in code the visual tree for one calendar day cell: a filling border around a vertical
 * stack holding a bold centred label and a small appointment marker. The label's text comes from
 * each cell's data context, while its colour follows this control's SelectedColor.
 */
namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar : Microsoft.Maui.Controls.ContentView
{
    /// <summary>
    /// Loads the data template.
    /// </summary>
    /// <returns>The root view of the calendar's day template.</returns>
    private object LoadDataTemplate()
    {
        Microsoft.Maui.Controls.Label label = new Microsoft.Maui.Controls.Label();
        Telerik.Maui.Controls.Scheduler.AppointmentView appointmentView = new Telerik.Maui.Controls.Scheduler.AppointmentView();
        Microsoft.Maui.Controls.StackLayout stacklayout = new Microsoft.Maui.Controls.StackLayout();
        Telerik.Maui.Controls.RadBorder radborder = new Telerik.Maui.Controls.RadBorder();
        // Both fill options let the border cover the whole cell rather than shrink to its content.
        radborder.HorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand;
        radborder.VerticalOptions = Microsoft.Maui.Controls.LayoutOptions.FillAndExpand;
        stacklayout.Spacing = 0d;
        // With no source given, "Text" resolves against the binding context of the day being
        // rendered.
        label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("Text"));
        // Source is this control, so a change to SelectedColor recolours the label in every day
        // cell.
        label.SetBinding(Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Controls.Binding("SelectedColor", source: this));
        label.HorizontalTextAlignment = Microsoft.Maui.TextAlignment.Center;
        label.VerticalTextAlignment = Microsoft.Maui.TextAlignment.Center;
        label.FontSize = 16d;
        label.FontAttributes = Microsoft.Maui.Controls.FontAttributes.Bold;
        stacklayout.Children.Add(label);
        // A 5×5 view with corner radius 5 and a transparent background.
        appointmentView.SetValue(Telerik.Maui.Controls.Scheduler.AppointmentView.CornerRadiusProperty, 5d);
        appointmentView.HeightRequest = 5d;
        appointmentView.WidthRequest = 5d;
        appointmentView.SetValue(Telerik.Maui.Controls.Scheduler.AppointmentView.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Transparent);
        stacklayout.Children.Add(appointmentView);
        radborder.Content = stacklayout;
        return radborder;
    }
}
