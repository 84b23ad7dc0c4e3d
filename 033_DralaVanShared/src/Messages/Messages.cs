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
public class ResizeEngageListItemMessage(string value) : ValueChangedMessage<string>(value);
public class RefreshTilesMessage(string value) : ValueChangedMessage<string>(value);
