/*
 * Wraps an existing Java listener-forwarder object so managed code can use it as a conversations
 * client listener, and lets Java reach managed overrides of its methods. Calls go two ways. Each
 * public virtual method packs its managed arguments into JNI values and calls the Java method of
 * the same name through the shared _members table. Each static n_ method takes a call coming from
 * Java, turns the raw handles back into managed objects and calls the matching virtual method.
 * Each Register attribute links a Java name and signature to a Get…Handler, which creates its
 * callback delegate once and keeps it in a static field.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Conversations.Internal
{
	/// <summary>
	/// Maps this type to the named Java class; DoNotGenerateAcw=true means the build does not emit
	/// a Java callable wrapper for this class itself, because the Java class already exists and is
	/// only being bound.
	/// </summary>
	[Register ("com/twilio/conversations/internal/ConversationsClientListenerForwarder", DoNotGenerateAcw=true)]
	public class ConversationsClientListenerForwarder : global::Java.Lang.Object, global::Twilio.Conversations.IConversationsClientListener
	{
		/// <summary>
		/// JNI class handle taken from the static _members table, so it is the same handle
		/// ThresholdClass returns; it is valid once _members has been initialized, which C#
		/// guarantees before first static access.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's own member table, so method lookups on this
		/// instance use the Java class named in _members and not a base class's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java.Lang.Object compares against this handle and against ThresholdType when it decides
		/// whether a call must go to exactly this Java class or may dispatch on the object's
		/// runtime Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Resolves to typeof(ConversationsClientListenerForwarder), the managed type passed to
		/// _members when it was built.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, so managed code can wrap a Java instance that already exists but
		/// cannot create a new one through this class; transfer says whether the wrapper takes over
		/// the given JNI reference or leaves it with the caller.
		/// </summary>
		protected ConversationsClientListenerForwarder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate; it stays null until the runtime first asks
		/// GetAddListener…Handler for it, and after that the same delegate is reused.
		/// </summary>
		static Delegate cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name in the third argument of the Register
		/// attribute on AddListener, and binds the returned delegate as the native implementation
		/// of the Java method.
		/// </summary>
		static Delegate GetAddListener_Lcom_twilio_conversations_ConversationsClientListener_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_AddListener… so a managed exception is
			// caught at the JNI boundary and does not unwind through Java frames; the
			// _JniMarshal_PPL_V cast fixes the shape to env pointer, this pointer, one object
			// reference and a void return.
			if (cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_ == null)
				cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_twilio_conversations_ConversationsClientListener_);
			return cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_;
		}

		/// <summary>
		/// Entry point when Java calls addListener on an object backed by a managed subclass: both
		/// handles are Java local references owned by the calling frame.
		/// </summary>
		static void n_AddListener_Lcom_twilio_conversations_ConversationsClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener_)
		{
			// DoNotTransfer because the calling Java frame owns native__this and frees it;
			// GetObject returns the managed peer already bound to that handle, or builds one
			// through the protected constructor, and the ! only silences the nullable warning.
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null arrives as IntPtr.Zero and becomes a null listener_, which is forwarded
			// unchanged to AddListener.
			var listener_ = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (native_listener_, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual method reaches any managed override; without an override it
			// calls back into the Java method.
			__this.AddListener (listener_);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Name and JNI signature must match the Java method exactly; a mismatch only shows up when
		/// the method is resolved, not at build time.
		/// </summary>
		[global::Android.Runtime.Register ("addListener", "(Lcom/twilio/conversations/ConversationsClientListener;)V", "GetAddListener_Lcom_twilio_conversations_ConversationsClientListener_Handler")]
		public virtual unsafe void AddListener (global::Twilio.Conversations.IConversationsClientListener listener_)
		{
			// The "name.signature" string is the key under which _members looks up the Java method
			// ID and keeps it after the first call.
			const string __id = "addListener.(Lcom/twilio/conversations/ConversationsClientListener;)V";
			try {
				// One stack slot for the single argument, so the call allocates nothing on the
				// heap, which is why the method is marked unsafe.
				var __args = stackalloc JniArgumentValue [1];
				// A null listener goes to Java as a null reference; otherwise the cast to
				// Java.Lang.Object assumes the listener is a Java-backed object, and any other
				// implementation of the interface throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((listener_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener_).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call has returned, so its
				// finalizer cannot release the handle that was passed in the argument slot while
				// Java still uses it.
				global::System.GC.KeepAlive (listener_);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the Java-to-managed path of onAddedToConversationNotification; it is
		/// filled on first request and reused afterwards.
		/// </summary>
		static Delegate cb_onAddedToConversationNotification_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the cached delegate, creating it on the first request through the same pattern
		/// as the addListener handler.
		/// </summary>
		static Delegate GetOnAddedToConversationNotification_Ljava_lang_String_Handler ()
		{
			if (cb_onAddedToConversationNotification_Ljava_lang_String_ == null)
				cb_onAddedToConversationNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAddedToConversationNotification_Ljava_lang_String_);
			return cb_onAddedToConversationNotification_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the conversation id as a Java string handle, not as a managed string.
		/// </summary>
		static void n_OnAddedToConversationNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JNIEnv.GetString copies the Java string's characters into a new managed string;
			// DoNotTransfer leaves the local reference for the Java caller to free.
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAddedToConversationNotification (conversationId);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links this overridable method to the Java String-taking callback.
		/// </summary>
		[global::Android.Runtime.Register ("onAddedToConversationNotification", "(Ljava/lang/String;)V", "GetOnAddedToConversationNotification_Ljava_lang_String_Handler")]
		public virtual unsafe void OnAddedToConversationNotification (string conversationId)
		{
			const string __id = "onAddedToConversationNotification.(Ljava/lang/String;)V";
			// NewString creates a JNI local reference holding a Java copy of the managed string.
			// The finally block has to free it.
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				// If the Java method throws, control still reaches the finally block, so the local
				// reference is always released.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Local references pile up in a limited per-thread table until the thread returns
				// to Java. Deleting each one here stops frequent callbacks from filling that
				// table.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the onClientSynchronization callback.
		/// </summary>
		static Delegate cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_;
#pragma warning disable 0169
		static Delegate GetOnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_Handler ()
		{
			// Lazy creation: the first call builds the delegate and every later call returns the
			// stored one.
			if (cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ == null)
				cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_);
			return cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_;
		}

		/// <summary>
		/// The synchronization status arrives as a reference to a Java object, not as an integer,
		/// so it is unwrapped like any other object.
		/// </summary>
		static void n_OnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject yields the managed wrapper for the Java status object; a null handle gives
			// null state.
			var state = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (native_state, JniHandleOwnership.DoNotTransfer);
			__this.OnClientSynchronization (state);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// The '$' in the signature marks SynchronizationStatus as a nested Java type inside
		/// ConversationsClient.
		/// </summary>
		[global::Android.Runtime.Register ("onClientSynchronization", "(Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;)V", "GetOnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_Handler")]
		public virtual unsafe void OnClientSynchronization (global::Twilio.Conversations.IConversationsClient.SynchronizationStatus state)
		{
			const string __id = "onClientSynchronization.(Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The status is passed back to Java by its object handle; a null state becomes a
				// Java null.
				__args [0] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the state wrapper alive across the Java call for the same reason as in
				// AddListener.
				global::System.GC.KeepAlive (state);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the onConnectionStateChange callback.
		/// </summary>
		static Delegate cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_;
#pragma warning disable 0169
		/// <summary>
		/// Handler named in the Register attribute on OnConnectionStateChange.
		/// </summary>
		static Delegate GetOnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_Handler ()
		{
			if (cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ == null)
				cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_);
			return cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_;
		}

		/// <summary>
		/// Same shape as the synchronization path, but the single argument is a ConnectionState
		/// object.
		/// </summary>
		static void n_OnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The connection state is looked up as a managed wrapper without taking ownership of
			// the handle.
			var state = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState> (native_state, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionStateChange (state);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Another nested Java type, ConnectionState inside ConversationsClient, passed as an
		/// object reference.
		/// </summary>
		[global::Android.Runtime.Register ("onConnectionStateChange", "(Lcom/twilio/conversations/ConversationsClient$ConnectionState;)V", "GetOnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_Handler")]
		public virtual unsafe void OnConnectionStateChange (global::Twilio.Conversations.IConversationsClient.ConnectionState state)
		{
			const string __id = "onConnectionStateChange.(Lcom/twilio/conversations/ConversationsClient$ConnectionState;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Null-tolerant: a null state becomes IntPtr.Zero, which the Java side receives as
				// null.
				__args [0] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps state reachable until InvokeVirtualVoidMethod returns.
				global::System.GC.KeepAlive (state);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the onConversationAdded callback.
		/// </summary>
		static Delegate cb_onConversationAdded_Lcom_twilio_conversations_Conversation_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the onConversationAdded delegate on the first request and returns the stored one
		/// after that.
		/// </summary>
		static Delegate GetOnConversationAdded_Lcom_twilio_conversations_Conversation_Handler ()
		{
			if (cb_onConversationAdded_Lcom_twilio_conversations_Conversation_ == null)
				cb_onConversationAdded_Lcom_twilio_conversations_Conversation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationAdded_Lcom_twilio_conversations_Conversation_);
			return cb_onConversationAdded_Lcom_twilio_conversations_Conversation_;
		}

		/// <summary>
		/// Receives one Conversation reference from Java.
		/// </summary>
		static void n_OnConversationAdded_Lcom_twilio_conversations_Conversation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversation)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The conversation is wrapped as IConversation, the managed interface over the Java
			// Conversation type.
			var conversation = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_conversation, JniHandleOwnership.DoNotTransfer);
			__this.OnConversationAdded (conversation);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Binds the managed method to the Java onConversationAdded(Conversation) signature.
		/// </summary>
		[global::Android.Runtime.Register ("onConversationAdded", "(Lcom/twilio/conversations/Conversation;)V", "GetOnConversationAdded_Lcom_twilio_conversations_Conversation_Handler")]
		public virtual unsafe void OnConversationAdded (global::Twilio.Conversations.IConversation conversation)
		{
			const string __id = "onConversationAdded.(Lcom/twilio/conversations/Conversation;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The cast assumes the IConversation instance is backed by a Java object, as
				// wrappers from GetObject are.
				__args [0] = new JniArgumentValue ((conversation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the conversation wrapper reachable until Java returns.
				global::System.GC.KeepAlive (conversation);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the onConversationDeleted callback.
		/// </summary>
		static Delegate cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created handler for onConversationDeleted.
		/// </summary>
		static Delegate GetOnConversationDeleted_Lcom_twilio_conversations_Conversation_Handler ()
		{
			if (cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_ == null)
				cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationDeleted_Lcom_twilio_conversations_Conversation_);
			return cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_;
		}

		/// <summary>
		/// Same unwrapping as onConversationAdded; only the target virtual method differs.
		/// </summary>
		static void n_OnConversationDeleted_Lcom_twilio_conversations_Conversation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversation)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null conversation handle yields null, which reaches OnConversationDeleted as is.
			var conversation = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_conversation, JniHandleOwnership.DoNotTransfer);
			__this.OnConversationDeleted (conversation);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onConversationDeleted(Conversation).
		/// </summary>
		[global::Android.Runtime.Register ("onConversationDeleted", "(Lcom/twilio/conversations/Conversation;)V", "GetOnConversationDeleted_Lcom_twilio_conversations_Conversation_Handler")]
		public virtual unsafe void OnConversationDeleted (global::Twilio.Conversations.IConversation conversation)
		{
			const string __id = "onConversationDeleted.(Lcom/twilio/conversations/Conversation;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Packs the conversation handle, or Java null when conversation is null.
				__args [0] = new JniArgumentValue ((conversation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents collection of the conversation wrapper during the Java call.
				global::System.GC.KeepAlive (conversation);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the onConversationSynchronizationChange callback.
		/// </summary>
		static Delegate cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the stored delegate after creating it on the first call.
		/// </summary>
		static Delegate GetOnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_Handler ()
		{
			if (cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ == null)
				cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_);
			return cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_;
		}

		/// <summary>
		/// Only the conversation is passed; the new synchronization state must be read from that
		/// object.
		/// </summary>
		static void n_OnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversation)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming conversation handle without taking ownership.
			var conversation = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_conversation, JniHandleOwnership.DoNotTransfer);
			__this.OnConversationSynchronizationChange (conversation);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onConversationSynchronizationChange(Conversation).
		/// </summary>
		[global::Android.Runtime.Register ("onConversationSynchronizationChange", "(Lcom/twilio/conversations/Conversation;)V", "GetOnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_Handler")]
		public virtual unsafe void OnConversationSynchronizationChange (global::Twilio.Conversations.IConversation conversation)
		{
			const string __id = "onConversationSynchronizationChange.(Lcom/twilio/conversations/Conversation;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Single argument slot holding the conversation handle.
				__args [0] = new JniArgumentValue ((conversation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversation).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the conversation wrapper alive across the call.
				global::System.GC.KeepAlive (conversation);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the two-argument onConversationUpdated callback.
		/// </summary>
		static Delegate cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_;
#pragma warning disable 0169
		static Delegate GetOnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_Handler ()
		{
			// _JniMarshal_PPLL_V adds a second object reference to the shape, matching the
			// conversation and reason parameters of the n_ method.
			if (cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ == null)
				cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_);
			return cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_;
		}

		/// <summary>
		/// Java passes the conversation and the reason for the update as two separate references.
		/// </summary>
		static void n_OnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversation, IntPtr native_reason)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var conversation = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_conversation, JniHandleOwnership.DoNotTransfer);
			// UpdateReason is a nested Java type, so it is unwrapped as an object and not
			// converted to an integer.
			var reason = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason> (native_reason, JniHandleOwnership.DoNotTransfer);
			__this.OnConversationUpdated (conversation, reason);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// The signature lists Conversation first and Conversation$UpdateReason second; the
		/// argument slots below must keep that order.
		/// </summary>
		[global::Android.Runtime.Register ("onConversationUpdated", "(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Conversation$UpdateReason;)V", "GetOnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_Handler")]
		public virtual unsafe void OnConversationUpdated (global::Twilio.Conversations.IConversation conversation, global::Twilio.Conversations.IConversation.UpdateReason reason)
		{
			const string __id = "onConversationUpdated.(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Conversation$UpdateReason;)V";
			try {
				// Two slots: index 0 must hold the conversation and index 1 the reason, or Java
				// would read each handle as the wrong type.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((conversation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conversation).Handle);
				// Each argument is null-checked separately, so either may be null on its own.
				__args [1] = new JniArgumentValue ((reason == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive, since either handle may still be in use until the
				// Java call ends.
				global::System.GC.KeepAlive (conversation);
				global::System.GC.KeepAlive (reason);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the onError callback.
		/// </summary>
		static Delegate cb_onError_Lcom_twilio_util_ErrorInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the onError delegate, creating it on first use.
		/// </summary>
		static Delegate GetOnError_Lcom_twilio_util_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_util_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_util_ErrorInfo_);
			return cb_onError_Lcom_twilio_util_ErrorInfo_;
		}

		/// <summary>
		/// The error details arrive as an ErrorInfo reference.
		/// </summary>
		static void n_OnError_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ErrorInfo is resolved as a concrete class wrapper, not an interface, unlike the
			// conversation and user arguments.
			var errorInfo = global::Java.Lang.Object.GetObject<Com.Twilio.Util.ErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorInfo);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onError(ErrorInfo).
		/// </summary>
		[global::Android.Runtime.Register ("onError", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnError_Lcom_twilio_util_ErrorInfo_Handler")]
		public virtual unsafe void OnError (global::Com.Twilio.Util.ErrorInfo errorInfo)
		{
			const string __id = "onError.(Lcom/twilio/util/ErrorInfo;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Because ErrorInfo is a class and not an interface, this cast only confirms it is
				// a Java.Lang.Object.
				__args [0] = new JniArgumentValue ((errorInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the error wrapper reachable until Java returns.
				global::System.GC.KeepAlive (errorInfo);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for onNewMessageNotification; the trailing J in the name stands for the
		/// Java long parameter.
		/// </summary>
		static Delegate cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetOnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_JHandler ()
		{
			// _JniMarshal_PPLLJ_V: env, this, two string references, then a 64-bit long by value,
			// returning void.
			if (cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J == null)
				cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_V) n_OnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J);
			return cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
		}

		/// <summary>
		/// messageIndex arrives as a plain long, so it needs no unwrapping, unlike the two string
		/// handles.
		/// </summary>
		static void n_OnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationSid, IntPtr native_messageSid, long messageIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each id is copied into its own managed string; neither local reference is taken
			// over.
			var conversationSid = JNIEnv.GetString (native_conversationSid, JniHandleOwnership.DoNotTransfer)!;
			var messageSid = JNIEnv.GetString (native_messageSid, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNewMessageNotification (conversationSid, messageSid, messageIndex);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Signature order is String, String, long, and the argument slots must follow it.
		/// </summary>
		[global::Android.Runtime.Register ("onNewMessageNotification", "(Ljava/lang/String;Ljava/lang/String;J)V", "GetOnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_JHandler")]
		public virtual unsafe void OnNewMessageNotification (string conversationSid, string messageSid, long messageIndex)
		{
			const string __id = "onNewMessageNotification.(Ljava/lang/String;Ljava/lang/String;J)V";
			// Two local references are created, one per id, and both are freed in the finally
			// block.
			var native_conversationSid = JNIEnv.NewString (conversationSid);
			var native_messageSid = JNIEnv.NewString (messageSid);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_conversationSid);
				__args [1] = new JniArgumentValue (native_messageSid);
				// A Java long is 64 bits like a C# long, so the index goes across unchanged; for
				// example 42 stays 42.
				__args [2] = new JniArgumentValue (messageIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both string references are deleted, in the same order they were created, whether
				// or not the call threw.
				JNIEnv.DeleteLocalRef (native_conversationSid);
				JNIEnv.DeleteLocalRef (native_messageSid);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the onNotificationFailed callback.
		/// </summary>
		static Delegate cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the onNotificationFailed delegate.
		/// </summary>
		static Delegate GetOnNotificationFailed_Lcom_twilio_util_ErrorInfo_Handler ()
		{
			if (cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_ == null)
				cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNotificationFailed_Lcom_twilio_util_ErrorInfo_);
			return cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_;
		}

		/// <summary>
		/// Same unwrapping as onError, sending an ErrorInfo to a different virtual method.
		/// </summary>
		static void n_OnNotificationFailed_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null handle gives a null errorInfo.
			var errorInfo = global::Java.Lang.Object.GetObject<Com.Twilio.Util.ErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnNotificationFailed (errorInfo);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onNotificationFailed(ErrorInfo).
		/// </summary>
		[global::Android.Runtime.Register ("onNotificationFailed", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnNotificationFailed_Lcom_twilio_util_ErrorInfo_Handler")]
		public virtual unsafe void OnNotificationFailed (global::Com.Twilio.Util.ErrorInfo errorInfo)
		{
			const string __id = "onNotificationFailed.(Lcom/twilio/util/ErrorInfo;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Packs the error handle, or Java null.
				__args [0] = new JniArgumentValue ((errorInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps errorInfo alive across the call.
				global::System.GC.KeepAlive (errorInfo);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the argument-less onNotificationSubscribed callback.
		/// </summary>
		static Delegate cb_onNotificationSubscribed;
#pragma warning disable 0169
		static Delegate GetOnNotificationSubscribedHandler ()
		{
			// _JniMarshal_PP_V carries only the env and this pointers, because the Java method
			// takes no arguments.
			if (cb_onNotificationSubscribed == null)
				cb_onNotificationSubscribed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnNotificationSubscribed);
			return cb_onNotificationSubscribed;
		}

		/// <summary>
		/// With no arguments, only the instance has to be resolved.
		/// </summary>
		static void n_OnNotificationSubscribed (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNotificationSubscribed ();
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// The "()V" signature means no parameters and a void return.
		/// </summary>
		[global::Android.Runtime.Register ("onNotificationSubscribed", "()V", "GetOnNotificationSubscribedHandler")]
		public virtual unsafe void OnNotificationSubscribed ()
		{
			const string __id = "onNotificationSubscribed.()V";
			// No arguments, so a null argument pointer is passed and nothing needs to be kept
			// alive or freed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for onRemovedFromConversationNotification.
		/// </summary>
		static Delegate cb_onRemovedFromConversationNotification_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the stored delegate, building it once.
		/// </summary>
		static Delegate GetOnRemovedFromConversationNotification_Ljava_lang_String_Handler ()
		{
			if (cb_onRemovedFromConversationNotification_Ljava_lang_String_ == null)
				cb_onRemovedFromConversationNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemovedFromConversationNotification_Ljava_lang_String_);
			return cb_onRemovedFromConversationNotification_Ljava_lang_String_;
		}

		/// <summary>
		/// Mirrors the added-to-conversation path: a single Java string id.
		/// </summary>
		static void n_OnRemovedFromConversationNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_conversationId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the id into a managed string.
			var conversationId = JNIEnv.GetString (native_conversationId, JniHandleOwnership.DoNotTransfer)!;
			__this.OnRemovedFromConversationNotification (conversationId);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onRemovedFromConversationNotification(String).
		/// </summary>
		[global::Android.Runtime.Register ("onRemovedFromConversationNotification", "(Ljava/lang/String;)V", "GetOnRemovedFromConversationNotification_Ljava_lang_String_Handler")]
		public virtual unsafe void OnRemovedFromConversationNotification (string conversationId)
		{
			const string __id = "onRemovedFromConversationNotification.(Ljava/lang/String;)V";
			// Creates the Java string; the finally block frees it.
			var native_conversationId = JNIEnv.NewString (conversationId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_conversationId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the local reference even when the Java method throws.
				JNIEnv.DeleteLocalRef (native_conversationId);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for onTokenAboutToExpire.
		/// </summary>
		static Delegate cb_onTokenAboutToExpire;
#pragma warning disable 0169
		static Delegate GetOnTokenAboutToExpireHandler ()
		{
			// Argument-less delegate shape, as with onNotificationSubscribed.
			if (cb_onTokenAboutToExpire == null)
				cb_onTokenAboutToExpire = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTokenAboutToExpire);
			return cb_onTokenAboutToExpire;
		}

		/// <summary>
		/// Resolves the managed peer and calls the virtual method, with no arguments.
		/// </summary>
		static void n_OnTokenAboutToExpire (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTokenAboutToExpire ();
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onTokenAboutToExpire().
		/// </summary>
		[global::Android.Runtime.Register ("onTokenAboutToExpire", "()V", "GetOnTokenAboutToExpireHandler")]
		public virtual unsafe void OnTokenAboutToExpire ()
		{
			const string __id = "onTokenAboutToExpire.()V";
			// Calls Java with a null argument pointer; this works because the signature has no
			// parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for onTokenExpired.
		/// </summary>
		static Delegate cb_onTokenExpired;
#pragma warning disable 0169
		static Delegate GetOnTokenExpiredHandler ()
		{
			// Built once, on first request.
			if (cb_onTokenExpired == null)
				cb_onTokenExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTokenExpired);
			return cb_onTokenExpired;
		}

		/// <summary>
		/// Argument-less callback, forwarded straight to OnTokenExpired.
		/// </summary>
		static void n_OnTokenExpired (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnTokenExpired ();
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onTokenExpired().
		/// </summary>
		[global::Android.Runtime.Register ("onTokenExpired", "()V", "GetOnTokenExpiredHandler")]
		public virtual unsafe void OnTokenExpired ()
		{
			const string __id = "onTokenExpired.()V";
			// Nothing to pack, keep alive or free.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for onUserSubscribed.
		/// </summary>
		static Delegate cb_onUserSubscribed_Lcom_twilio_conversations_User_;
#pragma warning disable 0169
		static Delegate GetOnUserSubscribed_Lcom_twilio_conversations_User_Handler ()
		{
			// Single-reference delegate shape.
			if (cb_onUserSubscribed_Lcom_twilio_conversations_User_ == null)
				cb_onUserSubscribed_Lcom_twilio_conversations_User_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUserSubscribed_Lcom_twilio_conversations_User_);
			return cb_onUserSubscribed_Lcom_twilio_conversations_User_;
		}

		/// <summary>
		/// Receives one User reference.
		/// </summary>
		static void n_OnUserSubscribed_Lcom_twilio_conversations_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_user)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java User as IUser without taking ownership of the handle.
			var user = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser> (native_user, JniHandleOwnership.DoNotTransfer);
			__this.OnUserSubscribed (user);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onUserSubscribed(User).
		/// </summary>
		[global::Android.Runtime.Register ("onUserSubscribed", "(Lcom/twilio/conversations/User;)V", "GetOnUserSubscribed_Lcom_twilio_conversations_User_Handler")]
		public virtual unsafe void OnUserSubscribed (global::Twilio.Conversations.IUser user)
		{
			const string __id = "onUserSubscribed.(Lcom/twilio/conversations/User;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The cast requires the IUser to be a Java-backed object; a null user becomes Java
				// null.
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the user wrapper alive until Java returns.
				global::System.GC.KeepAlive (user);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for onUserUnsubscribed.
		/// </summary>
		static Delegate cb_onUserUnsubscribed_Lcom_twilio_conversations_User_;
#pragma warning disable 0169
		static Delegate GetOnUserUnsubscribed_Lcom_twilio_conversations_User_Handler ()
		{
			// Lazily created handler, as for onUserSubscribed.
			if (cb_onUserUnsubscribed_Lcom_twilio_conversations_User_ == null)
				cb_onUserUnsubscribed_Lcom_twilio_conversations_User_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUserUnsubscribed_Lcom_twilio_conversations_User_);
			return cb_onUserUnsubscribed_Lcom_twilio_conversations_User_;
		}

		/// <summary>
		/// Same unwrapping as onUserSubscribed, sent to a different virtual method.
		/// </summary>
		static void n_OnUserUnsubscribed_Lcom_twilio_conversations_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_user)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null handle yields a null user.
			var user = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser> (native_user, JniHandleOwnership.DoNotTransfer);
			__this.OnUserUnsubscribed (user);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's onUserUnsubscribed(User).
		/// </summary>
		[global::Android.Runtime.Register ("onUserUnsubscribed", "(Lcom/twilio/conversations/User;)V", "GetOnUserUnsubscribed_Lcom_twilio_conversations_User_Handler")]
		public virtual unsafe void OnUserUnsubscribed (global::Twilio.Conversations.IUser user)
		{
			const string __id = "onUserUnsubscribed.(Lcom/twilio/conversations/User;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// Packs the user handle into the only slot.
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds user reachable through the Java call.
				global::System.GC.KeepAlive (user);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for the two-argument onUserUpdated callback.
		/// </summary>
		static Delegate cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_;
#pragma warning disable 0169
		static Delegate GetOnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_Handler ()
		{
			// Two object references, so the PPLL_V shape is used, as for onConversationUpdated.
			if (cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ == null)
				cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_);
			return cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_;
		}

		/// <summary>
		/// Receives the user and the reason for the update, in that order.
		/// </summary>
		static void n_OnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_user, IntPtr native_reason)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var user = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser> (native_user, JniHandleOwnership.DoNotTransfer);
			// The reason is a nested Java type, User$UpdateReason, and is unwrapped as an object.
			var reason = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (native_reason, JniHandleOwnership.DoNotTransfer);
			__this.OnUserUpdated (user, reason);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// The order User, then User$UpdateReason, fixes the order of the argument slots below.
		/// </summary>
		[global::Android.Runtime.Register ("onUserUpdated", "(Lcom/twilio/conversations/User;Lcom/twilio/conversations/User$UpdateReason;)V", "GetOnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_Handler")]
		public virtual unsafe void OnUserUpdated (global::Twilio.Conversations.IUser user, global::Twilio.Conversations.IUser.UpdateReason reason)
		{
			const string __id = "onUserUpdated.(Lcom/twilio/conversations/User;Lcom/twilio/conversations/User$UpdateReason;)V";
			try {
				// Slot 0 is the user and slot 1 the reason; swapping them would send Java handles
				// of the wrong type.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((user == null) ? IntPtr.Zero : ((global::Java.Lang.Object) user).Handle);
				__args [1] = new JniArgumentValue ((reason == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reason).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until the call completes.
				global::System.GC.KeepAlive (user);
				global::System.GC.KeepAlive (reason);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for removeAllListeners.
		/// </summary>
		static Delegate cb_removeAllListeners;
#pragma warning disable 0169
		static Delegate GetRemoveAllListenersHandler ()
		{
			// Argument-less delegate shape.
			if (cb_removeAllListeners == null)
				cb_removeAllListeners = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllListeners);
			return cb_removeAllListeners;
		}

		/// <summary>
		/// Resolves the instance and forwards to RemoveAllListeners.
		/// </summary>
		static void n_RemoveAllListeners (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAllListeners ();
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's removeAllListeners().
		/// </summary>
		[global::Android.Runtime.Register ("removeAllListeners", "()V", "GetRemoveAllListenersHandler")]
		public virtual unsafe void RemoveAllListeners ()
		{
			const string __id = "removeAllListeners.()V";
			// Invokes the Java method with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
#pragma warning restore 0649

		/// <summary>
		/// Cached delegate for removeListener.
		/// </summary>
		static Delegate cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_;
#pragma warning disable 0169
		static Delegate GetRemoveListener_Lcom_twilio_conversations_ConversationsClientListener_Handler ()
		{
			// Same single-reference shape as addListener.
			if (cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_ == null)
				cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lcom_twilio_conversations_ConversationsClientListener_);
			return cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_;
		}

		/// <summary>
		/// Counterpart of n_AddListener…: it unwraps the listener the same way.
		/// </summary>
		static void n_RemoveListener_Lcom_twilio_conversations_ConversationsClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener_)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Twilio.Conversations.Internal.ConversationsClientListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null becomes a null managed listener.
			var listener_ = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (native_listener_, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (listener_);
		}
#pragma warning restore 0169

#pragma warning disable 0649
		/// <summary>
		/// Links the managed method to Java's removeListener(ConversationsClientListener).
		/// </summary>
		[global::Android.Runtime.Register ("removeListener", "(Lcom/twilio/conversations/ConversationsClientListener;)V", "GetRemoveListener_Lcom_twilio_conversations_ConversationsClientListener_Handler")]
		public virtual unsafe void RemoveListener (global::Twilio.Conversations.IConversationsClientListener listener_)
		{
			const string __id = "removeListener.(Lcom/twilio/conversations/ConversationsClientListener;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The same cast rule as AddListener applies: the listener must be Java-backed or
				// null.
				__args [0] = new JniArgumentValue ((listener_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener_).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive while Java uses its handle.
				global::System.GC.KeepAlive (listener_);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Builds a new implementor on every call, passing this instance to its constructor;
		/// nothing is cached.
		/// </summary>
		private global::Twilio.Conversations.IConversationsClientListenerImplementor __CreateIConversationsClientListenerImplementor ()
		{
			return new global::Twilio.Conversations.IConversationsClientListenerImplementor (this);
		}

		/// <summary>
		/// Shared member table for every call in this class. C# runs static field initializers in
		/// textual order, and the delegate caches above have no initializers, so declaring it last
		/// is fine.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/internal/ConversationsClientListenerForwarder", typeof (ConversationsClientListenerForwarder));
	}
}
