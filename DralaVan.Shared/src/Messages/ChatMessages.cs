using CommunityToolkit.Mvvm.Messaging.Messages;

namespace DralaVan.Shared.Messages;

// Chat client messages: the client connected, its first sync completed, a sent message failed (value: its text).
public class ChatLoadedSuccessfully(string value) : ValueChangedMessage<string>(value);
public class ChatListViewSyncCompleted(string value) : ValueChangedMessage<string>(value);
public class ChatMessageSendingError(string value) : ValueChangedMessage<string>(value);
