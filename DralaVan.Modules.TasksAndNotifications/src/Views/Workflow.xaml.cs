using DralaVan.Modules.TasksAndNotifications.ViewModels;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class Workflow : ContentPage
{
    /// <summary>
    /// View model is supplied through the constructor, typically by dependency injection.
    /// </summary>
    public Workflow(WorkflowViewModel workflowViewModel) : base()
    {
        InitializeComponent();
        // Each pending change is shown by LoadDataTemplate (field name, old value, new value).
        BindableLayout.SetItemTemplate(PendingChanges, new DataTemplate(LoadDataTemplate));
        // Set after InitializeComponent so XAML bindings resolve against the view model.
        BindingContext = workflowViewModel;
    }
}
