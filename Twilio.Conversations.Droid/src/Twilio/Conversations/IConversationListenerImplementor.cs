/*
 * Receives ConversationListener callbacks from Java and turns each one into a call to the matching
 * C# handler field. The constructor creates the Java peer and fixes sender, which is passed as the
 * sender of every event raised. Each callback copies its handler field into a local and does
 * nothing when that is null. Otherwise it builds a fresh EventArgs that carries the callback's
 * arguments. __IsEmpty lets a caller check whether any handler field is still set.
 */
using System;
using Android.Runtime;

namespace Twilio.Conversations {
	// listener implementor
	[global::Android.Runtime.Register ("mono/com/twilio/conversations/ConversationListenerImplementor")]
	internal sealed class IConversationListenerImplementor : global::Java.Lang.Object, global::Twilio.Conversations.IConversationListener {
		/// <summary>
		/// Object reported as the sender of every event; it is set once in the constructor and
		/// never changed.
		/// </summary>
		object sender;

		/// <summary>
		/// True only when all nine handler fields are null. A handler field that is added to the
		/// class but left out of this check would make the listener look empty while a handler is
		/// still attached.
		/// </summary>
		internal static bool __IsEmpty (IConversationListenerImplementor value)
		{
			return value.OnMessageAddedHandler == null && value.OnMessageDeletedHandler == null && value.OnMessageUpdatedHandler == null && value.OnParticipantAddedHandler == null && value.OnParticipantDeletedHandler == null && value.OnParticipantUpdatedHandler == null && value.OnSynchronizationChangedHandler == null && value.OnTypingEndedHandler == null && value.OnTypingStartedHandler == null;
		}

		/// <summary>
		/// There is one public delegate field per Java callback, and the listener's owner assigns
		/// them directly. A null field means that callback is ignored.
		/// </summary>
		public global::System.EventHandler<global::Twilio.Conversations.MessageAddedEventArgs> OnMessageAddedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.MessageDeletedEventArgs> OnMessageDeletedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.MessageUpdatedEventArgs> OnMessageUpdatedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.ParticipantAddedEventArgs> OnParticipantAddedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.ParticipantDeletedEventArgs> OnParticipantDeletedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.ParticipantUpdatedEventArgs> OnParticipantUpdatedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.SynchronizationChangedEventArgs> OnSynchronizationChangedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.TypingEndedEventArgs> OnTypingEndedHandler;
		public global::System.EventHandler<global::Twilio.Conversations.TypingStartedEventArgs> OnTypingStartedHandler;

		/// <summary>
		/// StartCreateInstance creates the Java object for the registered class using its
		/// no-argument constructor signature. TransferLocalRef hands the resulting local reference
		/// to the base, which takes ownership of it.
		/// </summary>
		public IConversationListenerImplementor (object sender)
			: base (
				JNIEnv.StartCreateInstance ("mono/com/twilio/conversations/ConversationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Runs the Java constructor only after the managed peer is bound to the handle, so the
			// Java object already has its managed counterpart when it initializes.
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onMessageAdded' and count(parameter)=1 and parameter[1][@type='com.twilio.conversations.Message']]"
		public void OnMessageAdded (global::Twilio.Conversations.IMessage p0)
		{
			// Reading the field into a local first means a handler removed on another thread
			// between the check and the call cannot leave a null delegate to invoke.
			var __h = OnMessageAddedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.MessageAddedEventArgs (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onMessageDeleted' and count(parameter)=1 and parameter[1][@type='com.twilio.conversations.Message']]"
		public void OnMessageDeleted (global::Twilio.Conversations.IMessage p0)
		{
			// Same copy-then-check pattern: with no handler attached, the deletion is dropped and
			// no EventArgs is created.
			var __h = OnMessageDeletedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.MessageDeletedEventArgs (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onMessageUpdated' and count(parameter)=2 and parameter[1][@type='com.twilio.conversations.Message'] and parameter[2][@type='com.twilio.conversations.Message.UpdateReason']]"
		public void OnMessageUpdated (global::Twilio.Conversations.IMessage p0, global::Twilio.Conversations.IMessage.UpdateReason p1)
		{
			// The update reason travels with the message in a single MessageUpdatedEventArgs, so a
			// handler sees both together.
			var __h = OnMessageUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.MessageUpdatedEventArgs (p0, p1));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onParticipantAdded' and count(parameter)=1 and parameter[1][@type='com.twilio.conversations.Participant']]"
		public void OnParticipantAdded (global::Twilio.Conversations.IParticipant p0)
		{
			// Raised once per added participant, with that participant as the only payload.
			var __h = OnParticipantAddedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.ParticipantAddedEventArgs (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onParticipantDeleted' and count(parameter)=1 and parameter[1][@type='com.twilio.conversations.Participant']]"
		public void OnParticipantDeleted (global::Twilio.Conversations.IParticipant p0)
		{
			var __h = OnParticipantDeletedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.ParticipantDeletedEventArgs (p0));
		}

		/// <summary>
		/// Participant updates pass the participant and its update reason on together in
		/// ParticipantUpdatedEventArgs.
		/// </summary>
		public void OnParticipantUpdated (global::Twilio.Conversations.IParticipant p0, global::Twilio.Conversations.IParticipant.UpdateReason p1)
		{
			var __h = OnParticipantUpdatedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.ParticipantUpdatedEventArgs (p0, p1));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onSynchronizationChanged' and count(parameter)=1 and parameter[1][@type='com.twilio.conversations.Conversation']]"
		public void OnSynchronizationChanged (global::Twilio.Conversations.IConversation p0)
		{
			// The conversation whose synchronization state changed is the only value handed to the
			// handler.
			var __h = OnSynchronizationChangedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.SynchronizationChangedEventArgs (p0));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onTypingEnded' and count(parameter)=2 and parameter[1][@type='com.twilio.conversations.Conversation'] and parameter[2][@type='com.twilio.conversations.Participant']]"
		public void OnTypingEnded (global::Twilio.Conversations.IConversation p0, global::Twilio.Conversations.IParticipant p1)
		{
			// The conversation comes first and the participant second, matching the order of the
			// Java callback.
			var __h = OnTypingEndedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.TypingEndedEventArgs (p0, p1));
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationListener']/method[@name='onTypingStarted' and count(parameter)=2 and parameter[1][@type='com.twilio.conversations.Conversation'] and parameter[2][@type='com.twilio.conversations.Participant']]"
		public void OnTypingStarted (global::Twilio.Conversations.IConversation p0, global::Twilio.Conversations.IParticipant p1)
		{
			// Mirrors OnTypingEnded, with the same argument order and the same null check on its
			// own handler field.
			var __h = OnTypingStartedHandler;
			if (__h != null)
				__h (sender, new global::Twilio.Conversations.TypingStartedEventArgs (p0, p1));
		}
	}
}
