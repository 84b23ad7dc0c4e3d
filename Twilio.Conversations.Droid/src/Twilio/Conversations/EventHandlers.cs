/*
 * Event-argument classes here each take a fixed set of values in the constructor and expose them
 * through get-only properties backed by private fields, so an instance's stored values cannot be
 * replaced once it is built. Several classes share a payload type but stay separate, so a
 * handler's args type alone shows which event fired. None of them validate or transform what they
 * receive, and a reference-type argument is held as the same reference the caller passed.
 */
using Android.Runtime;
using System;

namespace Twilio.Conversations;

/// <summary>
/// Each args class keeps the callback's arguments exactly as received, under the listener's
/// positional names P0 and P1. Nothing is checked, so a null from the native side reaches handlers
/// as null.
/// </summary>
public class AddedToConversationNotificationEventArgs : EventArgs
{
    /// <summary>
    /// Assigned only in the constructor and written nowhere else, which keeps P0 the same for every
    /// handler that reads this instance.
    /// </summary>
    private string p0;
    public AddedToConversationNotificationEventArgs(string p0)
    {
        this.p0 = p0;
    }

    public string P0
    {
        get { return this.p0; }
    }
}

public class ClientSynchronizationEventArgs : EventArgs
{
    private IConversationsClient.SynchronizationStatus p0;
    public ClientSynchronizationEventArgs(IConversationsClient.SynchronizationStatus p0)
    {
        this.p0 = p0;
    }

    public IConversationsClient.SynchronizationStatus P0
    {
        get { return this.p0; }
    }
}

public class ConnectionStateChangeEventArgs : EventArgs
{
    private IConversationsClient.ConnectionState p0;
    public ConnectionStateChangeEventArgs(IConversationsClient.ConnectionState p0)
    {
        this.p0 = p0;
    }

    public IConversationsClient.ConnectionState P0
    {
        get { return this.p0; }
    }
}

/// <summary>
/// The added, deleted and synchronization-change conversation args all carry one IConversation with
/// identical layout, so only the class type tells a handler which event it received; merging them
/// would lose that.
/// </summary>
public class ConversationAddedEventArgs : EventArgs
{
    private IConversation p0;
    public ConversationAddedEventArgs(IConversation p0)
    {
        this.p0 = p0;
    }

    public IConversation P0
    {
        get { return this.p0; }
    }
}

public class ConversationDeletedEventArgs : EventArgs
{
    private IConversation p0;
    public ConversationDeletedEventArgs(IConversation p0)
    {
        this.p0 = p0;
    }

    public IConversation P0
    {
        get { return this.p0; }
    }
}

public class ConversationSynchronizationChangeEventArgs : EventArgs
{
    private IConversation p0;
    public ConversationSynchronizationChangeEventArgs(IConversation p0)
    {
        this.p0 = p0;
    }

    public IConversation P0
    {
        get { return this.p0; }
    }
}

/// <summary>
/// P1 holds the update reason for the conversation in P0. Both come from the same callback.
/// </summary>
public class ConversationUpdatedEventArgs : EventArgs
{
    private IConversation p0;
    /// <summary>
    /// The reason is stored in the same instance as the conversation, so P1 is always the reason
    /// paired with this P0 and never one from another update.
    /// </summary>
    private IConversation.UpdateReason p1;
    public ConversationUpdatedEventArgs(IConversation p0, IConversation.UpdateReason p1)
    {
        this.p0 = p0;
        this.p1 = p1;
    }

    public IConversation P0
    {
        get { return this.p0; }
    }

    public IConversation.UpdateReason P1
    {
        get { return this.p1; }
    }
}

/// <summary>
/// This shares its payload type with NotificationFailedEventArgs. The separate class lets handlers
/// tell general errors apart from notification failures.
/// </summary>
public class ErrorEventArgs : EventArgs
{
    private Com.Twilio.Util.ErrorInfo p0;
    public ErrorEventArgs(Com.Twilio.Util.ErrorInfo p0)
    {
        this.p0 = p0;
    }

    public Com.Twilio.Util.ErrorInfo P0
    {
        get { return this.p0; }
    }
}

public class NotificationFailedEventArgs : EventArgs
{
    private Com.Twilio.Util.ErrorInfo p0;
    public NotificationFailedEventArgs(Com.Twilio.Util.ErrorInfo p0)
    {
        this.p0 = p0;
    }

    public Com.Twilio.Util.ErrorInfo P0
    {
        get { return this.p0; }
    }
}

/// <summary>
/// Same shape as ConversationUpdatedEventArgs, but for users.
/// </summary>
public class UserUpdatedEventArgs : EventArgs
{
    private IUser p0;
    private IUser.UpdateReason p1;
    public UserUpdatedEventArgs(IUser p0, IUser.UpdateReason p1)
    {
        this.p0 = p0;
        this.p1 = p1;
    }

    public IUser P0
    {
        get { return this.p0; }
    }

    public IUser.UpdateReason P1
    {
        get { return this.p1; }
    }
}

/// <summary>
/// This is the only args class with three values, and they are stored by position, so swapping the
/// two string arguments at a call site compiles cleanly and silently exchanges P0 and P1.
/// </summary>
public class NewMessageNotificationEventArgs : EventArgs
{
    private string p0;
    private string p1;
    /// <summary>
    /// Stored as given with no range check, so zero, negative or extreme long values all reach
    /// handlers unchanged.
    /// </summary>
    private long p2;
    public NewMessageNotificationEventArgs(string p0, string p1, long p2)
    {
        this.p0 = p0;
        this.p1 = p1;
        this.p2 = p2;
    }

    public string P0
    {
        get { return this.p0; }
    }

    public string P1
    {
        get { return this.p1; }
    }

    public long P2
    {
        get { return this.p2; }
    }
}

public class RemovedFromConversationNotificationEventArgs : EventArgs
{
    private string p0;
    public RemovedFromConversationNotificationEventArgs(string p0)
    {
        this.p0 = p0;
    }

    public string P0
    {
        get { return this.p0; }
    }
}

/// <summary>
/// The subscribed and unsubscribed user args share one IUser layout, and unlike
/// UserUpdatedEventArgs they carry no reason value, so a handler learns what changed only from
/// which type it received.
/// </summary>
public class UserSubscribedEventArgs : EventArgs
{
    private IUser p0;
    public UserSubscribedEventArgs(IUser p0)
    {
        this.p0 = p0;
    }

    public IUser P0
    {
        get { return this.p0; }
    }
}

public class UserUnsubscribedEventArgs : EventArgs
{
    private IUser p0;
    public UserUnsubscribedEventArgs(IUser p0)
    {
        this.p0 = p0;
    }

    public IUser P0
    {
        get { return this.p0; }
    }
}
