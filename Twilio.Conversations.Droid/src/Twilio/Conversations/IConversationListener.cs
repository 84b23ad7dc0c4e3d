/*
 * Declares the C# side of a Java listener interface, so that C# code can receive conversation
 * events: messages and participants being added, deleted or updated, synchronization changes, and
 * typing starting or ending. Each method has a Register attribute that pairs the Java method name
 * with its JNI signature and a connector string. The Android binding runtime uses these to route
 * Java callbacks to the C# implementation.
 */
using System;
using Android.Runtime;

namespace Twilio.Conversations
{
	/// <summary>
	/// The first argument is the Java type path, with slashes in place of dots. The third argument
	/// names the invoker type that wraps a Java object implementing this interface. Inheriting
	/// IJavaObject and IJavaPeerable ties every implementation to a Java peer handle.
	/// </summary>
	[Register ("com/twilio/conversations/ConversationListener", "", "Twilio.Conversations.IConversationListenerInvoker")]
	public interface IConversationListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The signature "(Lcom/twilio/conversations/Message;)V" means one Message object argument
		/// and a void return. The connector text before the colon names the handler method on the
		/// invoker type, and the text after the comma names the assembly,
		/// Twilio.Conversations.Droid.
		/// </summary>
		[Register ("onMessageAdded", "(Lcom/twilio/conversations/Message;)V", "GetOnMessageAdded_Lcom_twilio_conversations_Message_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnMessageAdded (Twilio.Conversations.IMessage p0);
		[Register ("onMessageDeleted", "(Lcom/twilio/conversations/Message;)V", "GetOnMessageDeleted_Lcom_twilio_conversations_Message_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnMessageDeleted (Twilio.Conversations.IMessage p0);
		/// <summary>
		/// JNI signatures write nested Java types with "$". So Message$UpdateReason here matches
		/// the nested IMessage.UpdateReason type in C#.
		/// </summary>
		[Register ("onMessageUpdated", "(Lcom/twilio/conversations/Message;Lcom/twilio/conversations/Message$UpdateReason;)V", "GetOnMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnMessageUpdated (Twilio.Conversations.IMessage p0, Twilio.Conversations.IMessage.UpdateReason p1);
		[Register ("onParticipantAdded", "(Lcom/twilio/conversations/Participant;)V", "GetOnParticipantAdded_Lcom_twilio_conversations_Participant_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnParticipantAdded (Twilio.Conversations.IParticipant p0);
		[Register ("onParticipantDeleted", "(Lcom/twilio/conversations/Participant;)V", "GetOnParticipantDeleted_Lcom_twilio_conversations_Participant_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnParticipantDeleted (Twilio.Conversations.IParticipant p0);
		[Register ("onParticipantUpdated", "(Lcom/twilio/conversations/Participant;Lcom/twilio/conversations/Participant$UpdateReason;)V", "GetOnParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnParticipantUpdated (Twilio.Conversations.IParticipant p0, Twilio.Conversations.IParticipant.UpdateReason p1);
		[Register ("onSynchronizationChanged", "(Lcom/twilio/conversations/Conversation;)V", "GetOnSynchronizationChanged_Lcom_twilio_conversations_Conversation_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnSynchronizationChanged (Twilio.Conversations.IConversation p0);
		/// <summary>
		/// The typing callbacks pass two arguments, the Conversation and then the Participant. The
		/// JNI signature lists them in the same order as the C# parameters.
		/// </summary>
		[Register ("onTypingEnded", "(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Participant;)V", "GetOnTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnTypingEnded (Twilio.Conversations.IConversation p0, Twilio.Conversations.IParticipant p1);
		[Register ("onTypingStarted", "(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Participant;)V", "GetOnTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_Handler:Twilio.Conversations.IConversationListenerInvoker, Twilio.Conversations.Droid")]
		void OnTypingStarted (Twilio.Conversations.IConversation p0, Twilio.Conversations.IParticipant p1);
	}
}
