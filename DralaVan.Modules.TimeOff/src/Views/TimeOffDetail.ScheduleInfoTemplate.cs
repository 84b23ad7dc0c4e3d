/*
 * Builds a data template that shows one schedule entry as two stacked labels, its times above its
 * hours.
 */
using FFImageLoading.Work;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.TimeOff.Views
{
    public partial class TimeOffDetail : ContentPage
    {
        private static DataTemplate CreateScheduleInfoTemplate()
        {
            // The factory runs for each item the template renders, so every item gets fresh labels
            // bound to its own context.
            return new DataTemplate(() =>
            {
                var timesLabel = new Label();
                // nameof keeps the binding path matched to the ScheduleInfo property.
                timesLabel.SetBinding(Label.TextProperty, nameof(ScheduleInfo.Times));

                var hoursLabel = new Label();
                hoursLabel.SetBinding(Label.TextProperty, nameof(ScheduleInfo.Hours));

                return new VerticalStackLayout
                {
                    Children = { timesLabel, hoursLabel }
                };
            });
        }
    }
}
