/*
 * Java-callable peer that implements the Conversations client listener and forwards each Java
 * callback to a matching public C# delegate field. Each forwarder wraps the callback's arguments
 * in an EventArgs object and passes the sender captured at construction as the event source. A
 * field left null means that callback is dropped without error. The Register attribute and
 * constructor bind this object to an instance of the named Java class, so the Java side can hold
 * and call it. __IsEmpty reports whether no handler at all is attached.
 */
using System;
using Android.Runtime;

namespace Twilio.Conversations;

[Register("mono/com/twilio/conversations/ConversationsClientListenerImplementor")]
internal sealed class IConversationsClientListenerImplementor : Java.Lang.Object, IConversationsClientListener
{
    /// <summary>
    /// Passed as the sender of every handler call; it is stored once in the constructor and is not
    /// the Java listener itself.
    /// </summary>
    private object sender;

    /// <summary>
    /// These are plain delegate fields rather than events, so callers combine or remove delegates
    /// with += and -=; removing the last delegate sets the field back to null.
    /// </summary>
    public EventHandler<AddedToConversationNotificationEventArgs> OnAddedToConversationNotificationHandler;
    public EventHandler<ClientSynchronizationEventArgs> OnClientSynchronizationHandler;
    public EventHandler<ConnectionStateChangeEventArgs> OnConnectionStateChangeHandler;
    public EventHandler<ConversationAddedEventArgs> OnConversationAddedHandler;
    public EventHandler<ConversationDeletedEventArgs> OnConversationDeletedHandler;
    public EventHandler<ConversationSynchronizationChangeEventArgs> OnConversationSynchronizationChangeHandler;
    public EventHandler<ConversationUpdatedEventArgs> OnConversationUpdatedHandler;
    public EventHandler<ErrorEventArgs> OnErrorHandler;
    public EventHandler<NewMessageNotificationEventArgs> OnNewMessageNotificationHandler;
    public EventHandler<NotificationFailedEventArgs> OnNotificationFailedHandler;
    /// <summary>
    /// Callbacks that carry no data use the non-generic EventHandler and receive a new, empty
    /// EventArgs.
    /// </summary>
    public EventHandler OnNotificationSubscribedHandler;
    public EventHandler<RemovedFromConversationNotificationEventArgs> OnRemovedFromConversationNotificationHandler;
    public EventHandler OnTokenAboutToExpireHandler;
    public EventHandler OnTokenExpiredHandler;
    public EventHandler<UserSubscribedEventArgs> OnUserSubscribedHandler;
    public EventHandler<UserUnsubscribedEventArgs> OnUserUnsubscribedHandler;
    public EventHandler<UserUpdatedEventArgs> OnUserUpdatedHandler;

    /// <summary>
    /// StartCreateInstance creates the Java object through its no-argument "()V" constructor and
    /// hands the local reference to the base class, which takes ownership of it via
    /// TransferLocalRef.
    /// </summary>
    public IConversationsClientListenerImplementor(object sender)
        : base(JNIEnv.StartCreateInstance("mono/com/twilio/conversations/ConversationsClientListenerImplementor", "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef)
    {
        // This can only run after the base constructor, because Handle is valid only once the base
        // call has completed.
        JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
        this.sender = sender;
    }

    public void OnAddedToConversationNotification(string p0)
    {
        // The null-conditional Invoke reads the field once, so a delegate removed between the
        // check and the call cannot cause a null dereference; with no subscriber the notification
        // is ignored.
        OnAddedToConversationNotificationHandler?.Invoke(sender, new AddedToConversationNotificationEventArgs(p0));
    }

    public void OnClientSynchronization(IConversationsClient.SynchronizationStatus p0)
    {
        OnClientSynchronizationHandler?.Invoke(sender, new ClientSynchronizationEventArgs(p0));
    }

    public void OnConnectionStateChange(IConversationsClient.ConnectionState p0)
    {
        OnConnectionStateChangeHandler?.Invoke(sender, new ConnectionStateChangeEventArgs(p0));
    }

    public void OnConversationAdded(IConversation p0)
    {
        OnConversationAddedHandler?.Invoke(sender, new ConversationAddedEventArgs(p0));
    }

    public void OnConversationDeleted(IConversation p0)
    {
        OnConversationDeletedHandler?.Invoke(sender, new ConversationDeletedEventArgs(p0));
    }

    public void OnConversationSynchronizationChange(IConversation p0)
    {
        OnConversationSynchronizationChangeHandler?.Invoke(sender, new ConversationSynchronizationChangeEventArgs(p0));
    }

    /// <summary>
    /// Callbacks with two arguments pack both values into a single EventArgs, in the same order.
    /// </summary>
    public void OnConversationUpdated(IConversation p0, IConversation.UpdateReason p1)
    {
        OnConversationUpdatedHandler?.Invoke(sender, new ConversationUpdatedEventArgs(p0, p1));
    }

    public void OnError(Com.Twilio.Util.ErrorInfo p0)
    {
        OnErrorHandler?.Invoke(sender, new ErrorEventArgs(p0));
    }

    /// <summary>
    /// All three values are passed through unchanged and in order to
    /// NewMessageNotificationEventArgs.
    /// </summary>
    public void OnNewMessageNotification(string p0, string p1, long p2)
    {
        OnNewMessageNotificationHandler?.Invoke(sender, new NewMessageNotificationEventArgs(p0, p1, p2));
    }

    public void OnNotificationFailed(Com.Twilio.Util.ErrorInfo p0)
    {
        OnNotificationFailedHandler?.Invoke(sender, new NotificationFailedEventArgs(p0));
    }

    public void OnNotificationSubscribed()
    {
        OnNotificationSubscribedHandler?.Invoke(sender, new EventArgs());
    }

    public void OnRemovedFromConversationNotification(string p0)
    {
        OnRemovedFromConversationNotificationHandler?.Invoke(sender, new RemovedFromConversationNotificationEventArgs(p0));
    }

    public void OnTokenAboutToExpire()
    {
        OnTokenAboutToExpireHandler?.Invoke(sender, new EventArgs());
    }

    public void OnTokenExpired()
    {
        OnTokenExpiredHandler?.Invoke(sender, new EventArgs());
    }

    public void OnUserSubscribed(IUser p0)
    {
        OnUserSubscribedHandler?.Invoke(sender, new UserSubscribedEventArgs(p0));
    }

    public void OnUserUnsubscribed(IUser p0)
    {
        OnUserUnsubscribedHandler?.Invoke(sender, new UserUnsubscribedEventArgs(p0));
    }

    public void OnUserUpdated(IUser p0, IUser.UpdateReason p1)
    {
        OnUserUpdatedHandler?.Invoke(sender, new UserUpdatedEventArgs(p0, p1));
    }

    /// <summary>
    /// Returns true only when all 17 handler fields are null, and any single attached delegate
    /// makes it false. For example, if a caller adds an OnError handler and later removes it, the
    /// field returns to null and the result becomes true again. The value parameter is dereferenced
    /// without a check, so passing null throws NullReferenceException.
    /// </summary>
    internal static bool __IsEmpty(IConversationsClientListenerImplementor value)
    {
        return value.OnAddedToConversationNotificationHandler == null
            && value.OnClientSynchronizationHandler == null
            && value.OnConnectionStateChangeHandler == null
            && value.OnConversationAddedHandler == null
            && value.OnConversationDeletedHandler == null
            && value.OnConversationSynchronizationChangeHandler == null
            && value.OnConversationUpdatedHandler == null
            && value.OnErrorHandler == null
            && value.OnNewMessageNotificationHandler == null
            && value.OnNotificationFailedHandler == null
            && value.OnNotificationSubscribedHandler == null
            && value.OnRemovedFromConversationNotificationHandler == null
            && value.OnTokenAboutToExpireHandler == null
            && value.OnTokenExpiredHandler == null
            && value.OnUserSubscribedHandler == null
            && value.OnUserUnsubscribedHandler == null
            && value.OnUserUpdatedHandler == null;
    }
}
