/*
 * Declares the C# side of the Java client-level listener, through which C# code receives
 * client-wide events. These cover connection state and client synchronization status, and
 * conversations being added, deleted, updated or changing synchronization. They also cover user
 * subscription changes, push-notification results, errors, and token expiry warnings. As in the
 * conversation listener, each method's Register attribute binds the Java name and JNI signature to
 * a handler on the named invoker type. The Android binding runtime uses that to deliver Java
 * callbacks to the C# implementation.
 */
using System;
using Android.Runtime;

namespace Twilio.Conversations
{
	/// <summary>
	/// Binds to the Java type com.twilio.conversations.ConversationsClientListener. Implementers
	/// must also satisfy IJavaObject and IJavaPeerable, which link them to a Java peer object.
	/// </summary>
	[Register ("com/twilio/conversations/ConversationsClientListener", "", "Twilio.Conversations.IConversationsClientListenerInvoker")]
	public interface IConversationsClientListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// In JNI signatures "Ljava/lang/String;" is a Java String, and it appears on the C# side
		/// as a string parameter. The added and removed notifications pass only this one value, not
		/// a Conversation object.
		/// </summary>
		[Register ("onAddedToConversationNotification", "(Ljava/lang/String;)V", "GetOnAddedToConversationNotification_Ljava_lang_String_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnAddedToConversationNotification (string p0);
		/// <summary>
		/// SynchronizationStatus and ConnectionState are Java types nested in ConversationsClient,
		/// written with "$" in the signature. In C# they appear as nested types of
		/// IConversationsClient.
		/// </summary>
		[Register ("onClientSynchronization", "(Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;)V", "GetOnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnClientSynchronization (Twilio.Conversations.IConversationsClient.SynchronizationStatus p0);
		[Register ("onConnectionStateChange", "(Lcom/twilio/conversations/ConversationsClient$ConnectionState;)V", "GetOnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnConnectionStateChange (Twilio.Conversations.IConversationsClient.ConnectionState p0);
		[Register ("onConversationAdded", "(Lcom/twilio/conversations/Conversation;)V", "GetOnConversationAdded_Lcom_twilio_conversations_Conversation_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnConversationAdded (Twilio.Conversations.IConversation p0);
		[Register ("onConversationDeleted", "(Lcom/twilio/conversations/Conversation;)V", "GetOnConversationDeleted_Lcom_twilio_conversations_Conversation_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnConversationDeleted (Twilio.Conversations.IConversation p0);
		[Register ("onConversationSynchronizationChange", "(Lcom/twilio/conversations/Conversation;)V", "GetOnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnConversationSynchronizationChange (Twilio.Conversations.IConversation p0);
		/// <summary>
		/// Like the other update callbacks, this one pairs the changed object with a nested
		/// UpdateReason value. Here that is Conversation$UpdateReason, exposed as
		/// IConversation.UpdateReason.
		/// </summary>
		[Register ("onConversationUpdated", "(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Conversation$UpdateReason;)V", "GetOnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnConversationUpdated (Twilio.Conversations.IConversation p0, Twilio.Conversations.IConversation.UpdateReason p1);
		/// <summary>
		/// ErrorInfo comes from the separate Java package com.twilio.util. It is bound into the
		/// Com.Twilio.Util namespace and referenced with global:: so that lookup starts at the root
		/// namespace.
		/// </summary>
		[Register ("onError", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnError_Lcom_twilio_util_ErrorInfo_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnError (global::Com.Twilio.Util.ErrorInfo p0);
		/// <summary>
		/// The signature "(Ljava/lang/String;Ljava/lang/String;J)V" takes two Strings and a Java
		/// long, written "J". A Java long is 64 bits, so it maps to the C# long parameter p2.
		/// </summary>
		[Register ("onNewMessageNotification", "(Ljava/lang/String;Ljava/lang/String;J)V", "GetOnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_JHandler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnNewMessageNotification (string p0, string p1, long p2);
		[Register ("onNotificationFailed", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnNotificationFailed_Lcom_twilio_util_ErrorInfo_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnNotificationFailed (global::Com.Twilio.Util.ErrorInfo p0);
		/// <summary>
		/// "()V" means no arguments and a void return. So the connector name carries no parameter
		/// suffix and is simply GetOnNotificationSubscribedHandler.
		/// </summary>
		[Register ("onNotificationSubscribed", "()V", "GetOnNotificationSubscribedHandler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnNotificationSubscribed ();
		[Register ("onRemovedFromConversationNotification", "(Ljava/lang/String;)V", "GetOnRemovedFromConversationNotification_Ljava_lang_String_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnRemovedFromConversationNotification (string p0);
		/// <summary>
		/// The two token callbacks take no arguments. An implementation that wants to act on them
		/// needs its own reference to whatever it will update.
		/// </summary>
		[Register ("onTokenAboutToExpire", "()V", "GetOnTokenAboutToExpireHandler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnTokenAboutToExpire ();
		[Register ("onTokenExpired", "()V", "GetOnTokenExpiredHandler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnTokenExpired ();
		/// <summary>
		/// The user callbacks pass a User, bound as IUser. OnUserUpdated also passes
		/// User$UpdateReason, exposed as the nested IUser.UpdateReason.
		/// </summary>
		[Register ("onUserSubscribed", "(Lcom/twilio/conversations/User;)V", "GetOnUserSubscribed_Lcom_twilio_conversations_User_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnUserSubscribed (Twilio.Conversations.IUser p0);
		[Register ("onUserUnsubscribed", "(Lcom/twilio/conversations/User;)V", "GetOnUserUnsubscribed_Lcom_twilio_conversations_User_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnUserUnsubscribed (Twilio.Conversations.IUser p0);
		[Register ("onUserUpdated", "(Lcom/twilio/conversations/User;Lcom/twilio/conversations/User$UpdateReason;)V", "GetOnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_Handler:Twilio.Conversations.IConversationsClientListenerInvoker, Twilio.Conversations.Droid")]
		void OnUserUpdated (Twilio.Conversations.IUser p0, Twilio.Conversations.IUser.UpdateReason p1);
	}
}
