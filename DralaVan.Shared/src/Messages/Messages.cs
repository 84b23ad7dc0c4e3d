using CommunityToolkit.Mvvm.Messaging.Messages;

namespace DralaVan.Shared.Messages;

// App-wide messages sent through WeakReferenceMessenger; each carries the text its sender gives.
public class TabBarContentVisibilityMessage(string value) : ValueChangedMessage<string>(value);
public class OpenZallariaWalletMessage(string value) : ValueChangedMessage<string>(value);
public class ChatInputViewMessage(string value) : ValueChangedMessage<string>(value);
public class UserIsTypingMessage(string value) : ValueChangedMessage<string>(value);
public class UpdateFeedPostsCountMessage(string value) : ValueChangedMessage<string>(value);
public class RefreshAppMessage(string value) : ValueChangedMessage<string>(value);
public class LowerInfoOrMenuDrawerMessage(string value) : ValueChangedMessage<string>(value);
public class LoadEngageDataMessage(string value) : ValueChangedMessage<string>(value);
public class ChatListviewErrorMessage(string value) : ValueChangedMessage<string>(value);
public class CalendarDataMessage(string value) : ValueChangedMessage<string>(value);
public class EngageCelebrationPostDeleted(string value) : ValueChangedMessage<string>(value);
public class EmptyFeedStateMessage(string value) : ValueChangedMessage<string>(value);
public class ResizeEngageListItemMessage(string value) : ValueChangedMessage<string>(value);
public class RefreshTilesMessage(string value) : ValueChangedMessage<string>(value);

// Search header messages (formerly MessagingCenter channels "ActionPageHeaderParent" and "TabbedPageHeaderParent").
public class ActionPageHeaderSearchMessage(string value) : ValueChangedMessage<string>(value);
public class ActionPageHeaderSearchBarClearMessage(string value) : ValueChangedMessage<string>(value);
public class EmployeeSearchMessage(string value) : ValueChangedMessage<string>(value);
public class TabbedPageHeaderSearchMessage(string value) : ValueChangedMessage<string>(value);
public class TabbedPageHeaderSearchBarClearMessage(string value) : ValueChangedMessage<string>(value);
public class ClearSearchMessage(string value) : ValueChangedMessage<string>(value);
public class GroupSearchMessage(string value) : ValueChangedMessage<string>(value);
