/*
 * Builds the day-cell template for the calendar: a bordered stack with a centered label bound to
 * the cell's Text, above a small transparent AppointmentView.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.Schedule.ViewModels;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Scheduler;

namespace DralaVan.Modules.Schedule.Controls;

public partial class ScheduleCalendar : ContentView
{

    /// <summary>
    /// The factory lambda runs each time the template creates content, so every day cell gets its
    /// own label and border.
    /// </summary>
    DataTemplate dayCellTemplate = new DataTemplate(() =>
    {
        Label textLabel = new Label
        {
            TextColor = Color.FromArgb("#303133"),
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalTextAlignment = TextAlignment.Center,
            FontSize = 16
        };
        // The path resolves against each cell's BindingContext, so the label shows whatever that
        // object's Text holds.
        textLabel.SetBinding(Label.TextProperty, "Text");

        // Zero spacing keeps the 5x5 view directly under the text.
        return new RadBorder
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Content = new StackLayout
            {
                Spacing = 0,
                Children =
                {

                    textLabel,
                    new AppointmentView{
                        CornerRadius=5,
                        HeightRequest = 5,
                        WidthRequest = 5,
                        BackgroundColor = Colors.Transparent,

                    }

                }

            }
        };
    });

}
