/*
 * Builds the notification details view and binds it to the view model it receives.
 */
using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class NotificationDetails
{
	public NotificationDetails(NotificationDetailsViewModel vm)
    {
        // Set before InitializeComponent, so XAML bindings find their context as they are created.
        BindingContext = vm;
        InitializeComponent();
    }
}
