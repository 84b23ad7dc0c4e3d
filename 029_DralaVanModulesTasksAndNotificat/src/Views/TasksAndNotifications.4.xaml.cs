using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class TasksAndNotifications : ContentPage
{
    public TasksAndNotifications(TasksAndNotificationsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
