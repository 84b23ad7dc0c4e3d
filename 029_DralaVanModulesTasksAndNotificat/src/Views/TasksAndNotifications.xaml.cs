using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using DralaVan.Modules.TasksAndNotifications.Messages;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Models.TasksAndNotifications;

namespace DralaVan.Modules.TasksAndNotifications.Views;

public partial class TasksAndNotifications : ContentPage
{
    public TasksAndNotifications()
    {
        InitializeComponent();

        WeakReferenceMessenger.Default.Register<NavigationRequested>(this, (_, m) => _ = HandleNavigationRequested(m.Value));
    }

    private TasksAndNotificationsViewModel? ViewModel => BindingContext as TasksAndNotificationsViewModel;

    public void ScrollTasksList(object? sender, ItemVisibilityEventArgs args)
    {
        if (BindingContext is TasksAndNotificationsViewModel viewModel)
        {
            if (viewModel.TasksList.Count - args.ItemIndex == TasksAndNotificationsConstants.ItemCountTaskListEnd)
            {
                lvTasks.ScrollTo(viewModel.ItemToScrollTo, ScrollToPosition.MakeVisible, true);
            }
        }
    }

    public void ScrollNotificationsList(object? sender, ItemVisibilityEventArgs args)
    {
        if (BindingContext is TasksAndNotificationsViewModel viewModel)
        {
            if (viewModel.NotificationsList.Count - args.ItemIndex == TasksAndNotificationsConstants.ItemCountTaskListEnd)
            {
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
            default:
                return;
        }
    }
}
