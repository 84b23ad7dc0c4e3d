using System;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace DralaVan.Modules.TasksAndNotifications.Messages;

public enum NavigationType
{
    GoToTask,
    GoToNotification
}

/// <summary>
/// Which task or notification to open on the tasks and notifications page.
/// </summary>
public class NavigationInfo
{
    public NavigationType NavigationType { get; set; }
    public Guid Id { get; set; }
}

public class NavigationRequested : ValueChangedMessage<NavigationInfo>
{
    public NavigationRequested(NavigationInfo value) : base(value) { }
}
