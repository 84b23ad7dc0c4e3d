/*
 * A content page that shows one workflow instance view model and exposes three bindable command
 * properties. The constructor makes the view model the binding context and gives it the navigation
 * service. Each time the page appears, the comment entry is cleared and the view model's
 * page-binding command runs. Comment-entry text and focus events pass the entry's own feed item to
 * view-model commands.
 */
using System.Windows.Input;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Navigation;
using DralaVan.Shared.Models.ProcessflowWorkflow;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class ProcessFlow : ContentPage
{
    /// <summary>
    /// The registered name matches the CLR property, so XAML bindings to OnClickHandler resolve;
    /// two-way binding lets a set here flow back to the source.
    /// </summary>
    public static readonly BindableProperty OnClickHandlerCommandProperty =
    BindableProperty.Create(
        propertyName: nameof(OnClickHandler),
        returnType: typeof(ICommand),
        declaringType: typeof(ProcessFlow),
        defaultBindingMode: BindingMode.TwoWay);

    public ICommand OnClickHandler
    {

        get => (ICommand)GetValue(OnClickHandlerCommandProperty);
        set => SetValue(OnClickHandlerCommandProperty, value);
    }

    public static readonly BindableProperty OnCommentClickHandlerCommandProperty =
    BindableProperty.Create(
        propertyName: nameof(OnCommentClickHandler),
        returnType: typeof(ICommand),
        declaringType: typeof(ProcessFlow),
        defaultBindingMode: BindingMode.TwoWay);

    public ICommand OnCommentClickHandler
    {

        get => (ICommand)GetValue(OnCommentClickHandlerCommandProperty);
        set => SetValue(OnCommentClickHandlerCommandProperty, value);
    }
    public static readonly BindableProperty OnWorkflowClickHandlerCommandProperty =
        BindableProperty.Create(
            propertyName: nameof(OnWorkflowClickHandler),
            returnType: typeof(ICommand),
            declaringType: typeof(ProcessFlow),
            defaultBindingMode: BindingMode.TwoWay);

    public ICommand OnWorkflowClickHandler
    {
        get => (ICommand)GetValue(OnWorkflowClickHandlerCommandProperty);
        set => SetValue(OnWorkflowClickHandlerCommandProperty, value);
    }
    public ProcessFlow(INavigationService navigationService, WorkflowInstanceViewModel workflowInstance)
    {
        InitializeComponent();
        Title = "Workflow View";
        BindingContext = workflowInstance;
        // Navigation is handed to the view model here because the view model does not receive the
        // service itself.
        workflowInstance.Navigation = navigationService;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Cleared on every appearance, so text typed on an earlier visit is not shown again.
        CommentEntry.Text = string.Empty;

        if (BindingContext is WorkflowInstanceViewModel vm)
            vm.SetPageBindingsCommand.Execute(null);
    }

    private void OnCommentTextChanged(object sender, TextChangedEventArgs e)
    {

        if (BindingContext is WorkflowInstanceViewModel vm)
        {
            // The entry sits inside an item template, so its binding context is the feed row; a
            // non-feed context becomes null and is passed on as is.
            var item = ((Entry)sender).BindingContext as WorkflowInstanceFeed;
            vm.CommentCommand.Execute(item);

        }

    }
    private void OnCommentFocus(object sender, FocusEventArgs e)
    {
        if (BindingContext is WorkflowInstanceViewModel vm)
        {
            var item = ((Entry)sender).BindingContext as WorkflowInstanceFeed;
            // Example: Note "x" with CommentStatus true sets ActorName to "Comments", empties
            // Note, then runs AddCommentCommand on the changed item. An empty Note or a false
            // CommentStatus does nothing.
            if (!string.IsNullOrEmpty(item.Note) && item.CommentStatus == true)
            {
                item.ActorName = "Comments";
                item.Note = "";
                vm.AddCommentCommand.Execute(item);
            }

        }
    }
}
