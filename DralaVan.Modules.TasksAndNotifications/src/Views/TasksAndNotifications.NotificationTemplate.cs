/*
 * Builds a notification data template whose factory returns a vertical stack of three labels,
 * bound to an EmployeeNotification's formatted day, date-time and message, in that order. It also
 * has a check that reports whether a display title is null or empty.
 */
using Newtonsoft.Json;
using DralaVan.Modules.TasksAndNotifications.Models;
using DralaVan.Shared;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using CommunityToolkit.Mvvm.Messaging;


namespace DralaVan.Modules.TasksAndNotifications.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TasksAndNotifications : ContentPage
{
    private static DataTemplate CreateNotificationTemplate()
    {
        // The factory makes new labels for each templated item, and the bindings read from that
        // item's BindingContext.
        return new DataTemplate(() =>
        {
            var dayLabel = new Label();
            dayLabel.SetBinding(Label.TextProperty, nameof(EmployeeNotification.DisplayDayFormatted));

            var dateTimeLabel = new Label();
            dateTimeLabel.SetBinding(Label.TextProperty, nameof(EmployeeNotification.DisplayDateTime));

            var messageLabel = new Label();
            messageLabel.SetBinding(Label.TextProperty, nameof(EmployeeNotification.Message));

            return new VerticalStackLayout
            {
                Children = { dayLabel, dateTimeLabel, messageLabel }
            };
        });
    }

    private bool IsVisible(string displayTitle)
    {
        // Returns true for a null or empty title and false for any other text.
        return string.IsNullOrEmpty(displayTitle);
    }
}
