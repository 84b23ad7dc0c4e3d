using CommunityToolkit.Mvvm.Messaging.Messages;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Messages;

// Sent when the app is opened from a push notification: the feature the notification leads to.
public class NotificationMessages(AppFeature value) : ValueChangedMessage<AppFeature>(value);
