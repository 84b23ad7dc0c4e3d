/*
 * Builds in code the view for one calendar day: a border that fills its cell, holding a gap-free
 * vertical stack of a centered label bound to the item's Text and a small appointment marker whose
 * color comes from the calendar control itself.
 */
#pragma warning disable CA1822 // Mark members as static
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Scheduler;

namespace DralaVan.Modules.Schedule.Controls
{
    public partial class ScheduleCalendar : ContentView
    {
        /// <summary>
        /// Creates a new, unshared tree on every call, so each caller gets its own border.
        /// </summary>
        private object LoadDataTemplate()
        {
            var border = new Telerik.Maui.Controls.RadBorder();
            {
                border.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand;
                border.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand;
                var stack = new Microsoft.Maui.Controls.StackLayout();
                {
                    // Zero spacing puts the marker directly under the day text.
                    stack.Spacing = 0;
                    var label = new Microsoft.Maui.Controls.Label();
                    {
                        // Resolves Text against whatever binding context the border later
                        // receives.
                        label.SetBinding(Label.TextProperty, new global::Microsoft.Maui.Controls.Binding("Text"));
                        label.TextColor = Color.FromArgb("#303133");
                        label.HorizontalTextAlignment = global::Microsoft.Maui.TextAlignment.Center;
                        label.VerticalTextAlignment = global::Microsoft.Maui.TextAlignment.Center;
                        label.FontSize = 16;
                    }

                    var appointment = new Telerik.Maui.Controls.Scheduler.AppointmentView();
                    {
                        appointment.CornerRadius = 5;
                        // With a corner radius equal to the 5-unit size, the marker draws as a
                        // rounded dot.
                        appointment.HeightRequest = 5;
                        appointment.WidthRequest = 5;
                        // The source argument is this control, so AppointmentColor is read from
                        // ScheduleCalendar, not from the day's binding context, and every marker
                        // built here shows the same color.
                        appointment.SetBinding(Telerik.Maui.Controls.Scheduler.AppointmentView.BackgroundColorProperty, new global::Microsoft.Maui.Controls.Binding("AppointmentColor", global::Microsoft.Maui.Controls.BindingMode.Default, null, null, null, this));
                    }

                    stack.Add(label);
                    stack.Add(appointment);
                }

                border.Content = stack;
            }

            return border;
        }

    }
}
