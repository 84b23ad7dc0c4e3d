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
        // Set after InitializeComponent so XAML bindings resolve against the view model.
        BindingContext = workflowViewModel;
    }
}
