using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

namespace DralaVan.Shared.Models.Notifications
{
    /// <summary>
    /// The user's push notification preferences as GetNotificationPreferences returns them.
    /// </summary>
    public class NotificationSettings
    {
        public List<NotificationData> Notifications { get; set; }
    }

    /// <summary>
    /// One notification type: its category, message key, texts and whether it is on.
    /// </summary>
    public class NotificationData
    {
        public int Id { get; set; }
        public string Category { get; set; }
        public string MessageKey { get; set; }
        public string LabelText { get; set; }
        public string HelpText { get; set; }
        public bool AllowNotification { get; set; }
    }

    /// <summary>
    /// One category of the settings screen with its rows.
    /// </summary>
    public class MobilePreferencesDisplay
    {
        public string Category { get; set; }
        public string CategoryKey { get; set; }
        public List<NotificationSettingsDisplayItem> Items { get; set; }
    }

    /// <summary>
    /// One row of the settings screen; its switch is bound to AllowNotification.
    /// </summary>
    public partial class NotificationSettingsDisplayItem : ObservableObject
    {
        public int Id { get; set; }
        public string Text { get; set; }
        public string HelpText { get; set; }
        public bool HasText { get; set; }
        public bool HasHelpText { get; set; }
        public bool IsUpcomingShiftReminder { get; set; }

        [ObservableProperty]
        bool allowNotification;
    }
}
