namespace DralaVan.Shared.Constants
{
    /// <summary>
    /// Route of the tasks and notifications page (Dashboard) and how near the end of a list the next page loads.
    /// </summary>
    public static class TasksAndNotificationsConstants
    {
        public const string TasksAndNotificationsPageUrl = "TasksAndNotifications";

        public const int ItemCountTaskListEnd = 1;
    }
}
