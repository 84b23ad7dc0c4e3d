/*
 * Wraps a Java object that implements com.twilio.conversations.ConversationListener so that
 * managed code can call it, and also supplies the entry points Java uses to call a managed
 * listener. Outgoing calls use the object's runtime class, which the constructor captures as a
 * global reference. Each callback looks up its method ID on that class the first time it is used
 * and caches it. It then packs its arguments into a stack-allocated JValue array and invokes the
 * Java method. Incoming calls go through a static delegate per callback, created once and cached,
 * whose target turns the raw JNI handles back into managed peers. Dispose releases the global
 * class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Twilio.Conversations {
	/// <summary>
	/// The Java interface already exists, so DoNotGenerateAcw stops a Java callable wrapper from
	/// being generated for this type. The registered name ties the invoker to that interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationListener", DoNotGenerateAcw=true)]
	internal class IConversationListenerInvoker : global::Java.Lang.Object, IConversationListener {
		/// <summary>
		/// Shared by every instance: it resolves the Java interface type once and backs
		/// java_class_ref, ThresholdType and JniPeerMembers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationListener", typeof (IConversationListenerInvoker));

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. It is set in the
		/// constructor and released in Dispose, and is IntPtr.Zero once released. GetMethodID looks
		/// up callbacks on this concrete class rather than on the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a JNI handle typed as the interface; transfer says whether
		/// the caller's reference is taken over. The 'new' modifier hides the base GetObject so
		/// callers get an IConversationListener directly.
		/// </summary>
		public static new IConversationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IConversationListener> (handle, transfer);
		}
		/// <summary>
		/// Runs before the base constructor stores the handle. An object that does not implement
		/// the interface is refused with an InvalidCastException naming both Java types, instead of
		/// being wrapped and failing only at its first call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (String.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.ConversationListener"));
			return handle;
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base the class and managed
		/// type it uses as the boundary for member lookups. Here the class is the wrapped object's
		/// own runtime class, taken from class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle of the ConversationListener interface class held by _members; Validate uses it
		/// for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Validate runs inside the base constructor call, so a mismatched handle throws before any
		/// peer state or class reference is created.
		/// </summary>
		public IConversationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only during the current
			// native frame. Promoting it to a global reference keeps class_ref usable in later
			// calls, and the local reference is deleted immediately so it does not take up space
			// in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Deletes the global class reference only while one is held, then zeroes the field, so a
		/// second Dispose does not delete it again. base.Dispose runs last and releases the object
		/// handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed onMessageAdded calls. The static field keeps it
		/// reachable, so the garbage collector does not reclaim a delegate that native code may
		/// still call.
		/// </summary>
		static Delegate? cb_onMessageAdded_Lcom_twilio_conversations_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper around n_OnMessageAdded on the first request and returns that same
		/// instance afterwards. JNINativeWrapper.CreateDelegate wraps the static method so it can
		/// be invoked from Java.
		/// </summary>
		static Delegate GetOnMessageAdded_Lcom_twilio_conversations_Message_Handler ()
		{
			if (cb_onMessageAdded_Lcom_twilio_conversations_Message_ == null)
				cb_onMessageAdded_Lcom_twilio_conversations_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMessageAdded_Lcom_twilio_conversations_Message_);
			return cb_onMessageAdded_Lcom_twilio_conversations_Message_;
		}

		/// <summary>
		/// Entry point for a Java call to onMessageAdded on a managed listener. The caller owns
		/// native__this and native_p0, so DoNotTransfer finds or creates the managed peers without
		/// taking those references over. The call is then forwarded to the managed implementation.
		/// </summary>
		static void n_OnMessageAdded_Lcom_twilio_conversations_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IMessage? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageAdded (p0!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; it stays IntPtr.Zero until the first OnMessageAdded call
		/// looks the method up on class_ref.
		/// </summary>
		IntPtr id_onMessageAdded_Lcom_twilio_conversations_Message_;
		public unsafe void OnMessageAdded (global::Twilio.Conversations.IMessage? p0)
		{
			// The JNI signature is one Message argument and a void result. It must match the Java
			// method exactly, or the lookup fails.
			if (id_onMessageAdded_Lcom_twilio_conversations_Message_ == IntPtr.Zero)
				id_onMessageAdded_Lcom_twilio_conversations_Message_ = JNIEnv.GetMethodID (class_ref, "onMessageAdded", "(Lcom/twilio/conversations/Message;)V");
			// The argument block lives on the stack only for the duration of this call, and JValue
			// wraps the Java handle of p0.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMessageAdded_Lcom_twilio_conversations_Message_, __args);
		}

		static Delegate? cb_onMessageDeleted_Lcom_twilio_conversations_Message_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the onMessageAdded handler: one shared delegate around
		/// n_OnMessageDeleted, kept alive by the static field.
		/// </summary>
		static Delegate GetOnMessageDeleted_Lcom_twilio_conversations_Message_Handler ()
		{
			if (cb_onMessageDeleted_Lcom_twilio_conversations_Message_ == null)
				cb_onMessageDeleted_Lcom_twilio_conversations_Message_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMessageDeleted_Lcom_twilio_conversations_Message_);
			return cb_onMessageDeleted_Lcom_twilio_conversations_Message_;
		}

		/// <summary>
		/// Resolves the listener and the deleted message from borrowed JNI handles before
		/// forwarding the call to the managed implementation.
		/// </summary>
		static void n_OnMessageDeleted_Lcom_twilio_conversations_Message_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IMessage? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageDeleted (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onMessageDeleted_Lcom_twilio_conversations_Message_;
		public unsafe void OnMessageDeleted (global::Twilio.Conversations.IMessage? p0)
		{
			// The signature matches onMessageAdded apart from the method name, so each method
			// keeps its own cached ID.
			if (id_onMessageDeleted_Lcom_twilio_conversations_Message_ == IntPtr.Zero)
				id_onMessageDeleted_Lcom_twilio_conversations_Message_ = JNIEnv.GetMethodID (class_ref, "onMessageDeleted", "(Lcom/twilio/conversations/Message;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Invokes the Java method on this object's handle; any Java exception it raises
			// surfaces through JNIEnv rather than being handled here.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMessageDeleted_Lcom_twilio_conversations_Message_, __args);
		}

		/// <summary>
		/// Same pattern as onMessageAdded, with a second argument for the update reason; the
		/// signature therefore has two object parameters.
		/// </summary>
		static Delegate? cb_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_;
#pragma warning disable 0169
		static Delegate GetOnMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_Handler ()
		{
			if (cb_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_ == null)
				cb_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_);
			return cb_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_;
		}

		/// <summary>
		/// Both handles are borrowed. p1 resolves to the managed UpdateReason peer, and p0 to the
		/// message.
		/// </summary>
		static void n_OnMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IMessage? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IMessage.UpdateReason? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage.UpdateReason> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageUpdated (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_;
		public unsafe void OnMessageUpdated (global::Twilio.Conversations.IMessage? p0, global::Twilio.Conversations.IMessage.UpdateReason? p1)
		{
			// Message$UpdateReason is the JNI spelling of UpdateReason nested inside Message;
			// writing it with a dot instead would not match the Java method.
			if (id_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_ == IntPtr.Zero)
				id_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onMessageUpdated", "(Lcom/twilio/conversations/Message;Lcom/twilio/conversations/Message$UpdateReason;)V");
			// Two slots in Java parameter order: the message at index 0 and the reason at index 1.
			// Swapping them would pass a reason where the Java method expects a message.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onMessageUpdated_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_Message_UpdateReason_, __args);
		}

		/// <summary>
		/// Delegate cache for incoming onParticipantAdded calls, created on demand like the message
		/// callbacks.
		/// </summary>
		static Delegate? cb_onParticipantAdded_Lcom_twilio_conversations_Participant_;
#pragma warning disable 0169
		static Delegate GetOnParticipantAdded_Lcom_twilio_conversations_Participant_Handler ()
		{
			if (cb_onParticipantAdded_Lcom_twilio_conversations_Participant_ == null)
				cb_onParticipantAdded_Lcom_twilio_conversations_Participant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnParticipantAdded_Lcom_twilio_conversations_Participant_);
			return cb_onParticipantAdded_Lcom_twilio_conversations_Participant_;
		}

		/// <summary>
		/// Converts the borrowed participant handle into its managed peer and forwards it to the
		/// listener.
		/// </summary>
		static void n_OnParticipantAdded_Lcom_twilio_conversations_Participant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IParticipant? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnParticipantAdded (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onParticipantAdded_Lcom_twilio_conversations_Participant_;
		public unsafe void OnParticipantAdded (global::Twilio.Conversations.IParticipant? p0)
		{
			// Looked up once per instance on the concrete class, then reused on every later call.
			if (id_onParticipantAdded_Lcom_twilio_conversations_Participant_ == IntPtr.Zero)
				id_onParticipantAdded_Lcom_twilio_conversations_Participant_ = JNIEnv.GetMethodID (class_ref, "onParticipantAdded", "(Lcom/twilio/conversations/Participant;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onParticipantAdded_Lcom_twilio_conversations_Participant_, __args);
		}

		/// <summary>
		/// Incoming onParticipantDeleted calls share one cached delegate for all instances of this
		/// type.
		/// </summary>
		static Delegate? cb_onParticipantDeleted_Lcom_twilio_conversations_Participant_;
#pragma warning disable 0169
		static Delegate GetOnParticipantDeleted_Lcom_twilio_conversations_Participant_Handler ()
		{
			if (cb_onParticipantDeleted_Lcom_twilio_conversations_Participant_ == null)
				cb_onParticipantDeleted_Lcom_twilio_conversations_Participant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnParticipantDeleted_Lcom_twilio_conversations_Participant_);
			return cb_onParticipantDeleted_Lcom_twilio_conversations_Participant_;
		}

		/// <summary>
		/// Same borrowing rule as the other entry points: neither handle is released here.
		/// </summary>
		static void n_OnParticipantDeleted_Lcom_twilio_conversations_Participant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IParticipant? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnParticipantDeleted (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onParticipantDeleted_Lcom_twilio_conversations_Participant_;
		public unsafe void OnParticipantDeleted (global::Twilio.Conversations.IParticipant? p0)
		{
			// The signature differs from onParticipantAdded only in the method name, so the two
			// cached IDs stay separate.
			if (id_onParticipantDeleted_Lcom_twilio_conversations_Participant_ == IntPtr.Zero)
				id_onParticipantDeleted_Lcom_twilio_conversations_Participant_ = JNIEnv.GetMethodID (class_ref, "onParticipantDeleted", "(Lcom/twilio/conversations/Participant;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onParticipantDeleted_Lcom_twilio_conversations_Participant_, __args);
		}

		/// <summary>
		/// Two-argument delegate cache, since onParticipantUpdated carries both the participant and
		/// its update reason.
		/// </summary>
		static Delegate? cb_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_;
#pragma warning disable 0169
		static Delegate GetOnParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_Handler ()
		{
			if (cb_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_ == null)
				cb_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_);
			return cb_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_;
		}

		/// <summary>
		/// The participant and the Participant$UpdateReason value are resolved from borrowed
		/// handles, in the same order Java passed them.
		/// </summary>
		static void n_OnParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IParticipant? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IParticipant.UpdateReason? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.UpdateReason> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnParticipantUpdated (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_;
		public unsafe void OnParticipantUpdated (global::Twilio.Conversations.IParticipant? p0, global::Twilio.Conversations.IParticipant.UpdateReason? p1)
		{
			// Participant$UpdateReason is the nested reason class, written in JNI form.
			if (id_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_ == IntPtr.Zero)
				id_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onParticipantUpdated", "(Lcom/twilio/conversations/Participant;Lcom/twilio/conversations/Participant$UpdateReason;)V");
			// The participant goes at index 0 and the reason at index 1, matching the declared
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onParticipantUpdated_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_Participant_UpdateReason_, __args);
		}

		/// <summary>
		/// Delegate cache for onSynchronizationChanged, whose only argument is a Conversation.
		/// </summary>
		static Delegate? cb_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_;
#pragma warning disable 0169
		static Delegate GetOnSynchronizationChanged_Lcom_twilio_conversations_Conversation_Handler ()
		{
			if (cb_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_ == null)
				cb_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSynchronizationChanged_Lcom_twilio_conversations_Conversation_);
			return cb_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_;
		}

		/// <summary>
		/// Resolves the conversation peer from a borrowed handle and passes it to the managed
		/// listener.
		/// </summary>
		static void n_OnSynchronizationChanged_Lcom_twilio_conversations_Conversation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSynchronizationChanged (p0!);
		}
#pragma warning restore 0169

		IntPtr id_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_;
		public unsafe void OnSynchronizationChanged (global::Twilio.Conversations.IConversation? p0)
		{
			// The signature takes a Conversation and returns void, and the ID is cached after the
			// first lookup.
			if (id_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_ == IntPtr.Zero)
				id_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_ = JNIEnv.GetMethodID (class_ref, "onSynchronizationChanged", "(Lcom/twilio/conversations/Conversation;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSynchronizationChanged_Lcom_twilio_conversations_Conversation_, __args);
		}

		/// <summary>
		/// Typing callbacks carry a conversation and a participant, so the cached delegate takes
		/// two handles.
		/// </summary>
		static Delegate? cb_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_;
#pragma warning disable 0169
		static Delegate GetOnTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_Handler ()
		{
			if (cb_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ == null)
				cb_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_);
			return cb_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_;
		}

		/// <summary>
		/// The conversation is resolved from native_p0 and the participant from native_p1, both
		/// without taking ownership.
		/// </summary>
		static void n_OnTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IParticipant? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnTypingEnded (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_;
		public unsafe void OnTypingEnded (global::Twilio.Conversations.IConversation? p0, global::Twilio.Conversations.IParticipant? p1)
		{
			// The signature lists Conversation before Participant, and the argument array below
			// has to follow that order.
			if (id_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ == IntPtr.Zero)
				id_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ = JNIEnv.GetMethodID (class_ref, "onTypingEnded", "(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Participant;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTypingEnded_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_, __args);
		}

		/// <summary>
		/// Same lazy, static delegate cache as onTypingEnded, but for the start of typing.
		/// </summary>
		static Delegate? cb_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_;
#pragma warning disable 0169
		static Delegate GetOnTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_Handler ()
		{
			if (cb_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ == null)
				cb_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_);
			return cb_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_;
		}

		/// <summary>
		/// Mirrors the onTypingEnded entry point, forwarding the conversation and participant to
		/// OnTypingStarted.
		/// </summary>
		static void n_OnTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationListener? __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IParticipant? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnTypingStarted (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_;
		public unsafe void OnTypingStarted (global::Twilio.Conversations.IConversation? p0, global::Twilio.Conversations.IParticipant? p1)
		{
			// Has its own cached ID, because method IDs are looked up by name and onTypingStarted
			// differs from onTypingEnded.
			if (id_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ == IntPtr.Zero)
				id_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_ = JNIEnv.GetMethodID (class_ref, "onTypingStarted", "(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Participant;)V");
			// Conversation at index 0 and participant at index 1; the block is released when the
			// method returns.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTypingStarted_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Participant_, __args);
		}

	}

}
