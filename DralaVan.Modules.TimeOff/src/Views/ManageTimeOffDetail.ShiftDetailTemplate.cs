/*
 * Defines the repeating row layout used for shift details on this page: each row is a one-row,
 * four-column grid whose cells bind to a ShiftDetail's impact flag, start time, end time and total
 * work hours. The values come from whichever item the template is applied to.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.Models;

namespace DralaVan.Modules.TimeOff.Views
{
    public partial class ManageTimeOffDetail : Microsoft.Maui.Controls.ContentPage
    {
        private static DataTemplate CreateShiftDetailTemplate()
        {
            // The factory runs once for each item shown, so every row gets its own grid and
            // controls.
            return new DataTemplate(() =>
            {
                // The Auto columns size to the marker and the hours, and the two Star columns
                // split the remaining width equally between start and end times.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = GridLength.Auto },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = GridLength.Auto }
                    }
                };

                var impactedIndicator = new BoxView { WidthRequest = 4 };
                // The narrow bar is visible only while the shift's IsImpactedByTimeOff is true.
                impactedIndicator.SetBinding(VisualElement.IsVisibleProperty, nameof(ShiftDetail.IsImpactedByTimeOff));
                grid.Add(impactedIndicator, 0, 0);

                var startTimeLabel = new Label();
                startTimeLabel.SetBinding(Label.TextProperty, nameof(ShiftDetail.StartTime));
                grid.Add(startTimeLabel, 1, 0);

                var endTimeLabel = new Label();
                endTimeLabel.SetBinding(Label.TextProperty, nameof(ShiftDetail.EndTime));
                grid.Add(endTimeLabel, 2, 0);

                var totalWorkHoursLabel = new Label();
                // As with the time labels, the binding sets no format string.
                totalWorkHoursLabel.SetBinding(Label.TextProperty, nameof(ShiftDetail.TotalWorkHours));
                grid.Add(totalWorkHoursLabel, 3, 0);

                return grid;
            });
        }
    }
}
