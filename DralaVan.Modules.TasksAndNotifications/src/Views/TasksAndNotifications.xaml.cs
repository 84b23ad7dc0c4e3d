/*
 * Gives a page two lists that load more items as the user scrolls near their ends, and passes
 * navigation messages on to the page's view model. The constructor subscribes to
 * NavigationRequested messages, and each message is routed by its navigation type to a view model
 * handler. The scroll handlers load the next page and then scroll to the view model's
 * ItemToScrollTo.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TasksAndNotifications.Messages;
using NavigationType = DralaVan.Modules.TasksAndNotifications.Messages.NavigationType;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Models.TasksAndNotifications;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class TasksAndNotifications : ContentPage
{
    public TasksAndNotifications()
    {
        InitializeComponent();

        // The returned task is discarded, so the message callback does not wait for the navigation
        // handling to finish.
        WeakReferenceMessenger.Default.Register<NavigationRequested>(this, (_, m) => _ = HandleNavigationRequested(m.Value));
    }

    /// <summary>
    /// Null whenever BindingContext is unset or is another type, so callers must check it first.
    /// </summary>
    private TasksAndNotificationsViewModel? ViewModel => BindingContext as TasksAndNotificationsViewModel;

    public async void ScrollTasksList(object? sender, ItemVisibilityEventArgs args)
    {
        if (BindingContext is TasksAndNotificationsViewModel viewModel)
        {
            // Loading fires only when the appearing item is exactly this many places from the end,
            // e.g. with 20 tasks and a constant of 3, index 17.
            if (viewModel.TasksList.Count - args.ItemIndex == TasksAndNotificationsConstants.ItemCountTaskListEnd)
            {
                await viewModel.LoadNextTasksPage();
                lvTasks.ScrollTo(viewModel.ItemToScrollTo, ScrollToPosition.MakeVisible, true);
            }
        }
    }

    public async void ScrollNotificationsList(object? sender, ItemVisibilityEventArgs args)
    {
        if (BindingContext is TasksAndNotificationsViewModel viewModel)
        {
            // Notifications use the same end-of-list threshold as tasks.
            if (viewModel.NotificationsList.Count - args.ItemIndex == TasksAndNotificationsConstants.ItemCountTaskListEnd)
            {
                await viewModel.LoadNextNotificationsPage();
                lvNotifications.ScrollTo(viewModel.ItemToScrollTo, ScrollToPosition.MakeVisible, true);
            }
        }
    }

    private async Task HandleNavigationRequested(NavigationInfo info)
    {
        switch (info.NavigationType)
        {
            case NavigationType.GoToTask:
                if (ViewModel is not null)
                {
                    await ViewModel.HandleGoToTask(info);
                }
                break;
            case NavigationType.GoToNotification:
                if (ViewModel is not null)
                {
                    await ViewModel.HandleGoToNotification(info);
                }
                break;
            // Any other navigation type is ignored.
            default:
                return;
        }
    }
}
