using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class TasksAndNotifications : ContentPage
{
    public TasksAndNotifications(TasksAndNotificationsViewModel viewModel) : this()
    {
        // The task rows are built by LoadDataTemplate (the XAML row binds another version's task model).
        lvTasks.ItemTemplate = new DataTemplate(LoadDataTemplate);
        BindingContext = viewModel;
    }
}
