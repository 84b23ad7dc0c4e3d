/*
 * Lets managed code and Java code call each other through a Java listener interface for
 * conversation client events, using JNI in both directions. Managed callers use the public On...
 * methods on an instance that wraps a Java object's handle. Each of those methods looks up its
 * Java method ID once, packs the arguments into a stack-allocated JValue array and calls the Java
 * method. Java callers come in through the static n_ methods, which the Get...Handler methods hand
 * out as cached delegates. The n_ methods map JNI handles to managed objects and call the managed
 * IConversationsClientListener implementation. The constructor must validate the handle and keep
 * the object's runtime class as a global reference, because every method ID lookup uses that
 * class; Dispose releases it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
    /// <summary>
    /// Binds this invoker to the Java interface named in the attribute. DoNotGenerateAcw asks the
    /// Android build not to emit a Java wrapper class for this type, because it only wraps Java
    /// objects that already exist.
    /// </summary>
    [global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClientListener", DoNotGenerateAcw=true)]
    internal class IConversationsClientListenerInvoker : global::Java.Lang.Object, global::Twilio.Conversations.IConversationsClientListener {
        /// <summary>
        /// JNI member table for the Java interface, shared by every instance and built when the
        /// class is first used. java_class_ref, JniPeerMembers and ThresholdType all read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClientListener", typeof (IConversationsClientListenerInvoker));

        /// <summary>
        /// Handle of the Java interface class itself, not of any class that implements it; Validate
        /// tests incoming handles against this class.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returns the shared static member table rather than a per-instance one, so every invoker
        /// reports the same Java peer type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Global reference to the concrete runtime class of the wrapped Java object. The
        /// constructor sets it and Dispose clears it. Every GetMethodID call below resolves against
        /// it, and IntPtr.Zero means it has been released.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Hides the base GetObject so that it returns the managed object for a JNI handle, typed
        /// as the listener interface; transfer says whether the returned wrapper takes over the
        /// handle's reference.
        /// </summary>
        public static new IConversationsClientListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<Twilio.Conversations.IConversationsClientListener> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor's base(...) argument, so a handle whose object does not
        /// implement the Java interface is rejected before the base class ever stores it.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            // For example, a handle to a bare java.lang.Object fails this test, and the exception
            // message gives its real Java class name next to the expected interface name.
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.ConversationsClientListener"));
            // On success the handle is returned unchanged, so Validate neither adds nor releases a
            // reference.
            return handle;
        }

        /// <summary>
        /// Reported to the Java.Lang.Object base as the class of this peer. It is the runtime class
        /// captured in the constructor, not the interface class, and it reads IntPtr.Zero after
        /// Dispose.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Reported to the base as the managed peer type recorded in the shared member table, which
        /// here is this invoker type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IConversationsClientListenerInvoker"/> class.
        /// </summary>
        /// <param name="handle">The handle.</param>
        /// <param name="transfer">The transfer.</param>
        public IConversationsClientListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // Asks JNI for the class of the object behind Handle. The result is only a local
            // reference, valid within the current native frame.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            // Promotes the class to a global reference so that it outlives this call and every
            // later method ID lookup in this instance can reuse it.
            class_ref = JNIEnv.NewGlobalRef (local_ref);
            // Once the global reference exists the local one is no longer needed; deleting it now
            // keeps it from occupying a slot in the JNI local reference table.
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Releases the global class reference taken in the constructor, then lets the base class
        /// finish disposal.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            // The zero check lets Dispose run more than once without deleting the same global
            // reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            // Clearing the field marks the reference as released, which is why ThresholdClass
            // returns IntPtr.Zero afterwards.
            this.class_ref = IntPtr.Zero;
            // The class reference is released and zeroed before this call whatever the disposing
            // flag says, so the finalizer path also frees it.
            base.Dispose (disposing);
        }

        /// <summary>
        /// Callback for OnAddedToConversationNotification.
        /// </summary>
        /// <remarks>
        /// <para>Method invoked for new conversation notifications.</para>
        /// <para>Kotlin docs: <c>fun onAddedToConversationNotification(conversationSid: String): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onAddedToConversationNotification
        /// </java-name>
        static global::System.Delegate? cb_onAddedToConversationNotification_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the delegate through which Java calls reach
        /// n_OnAddedToConversationNotification_Ljava_lang_String_. JNINativeWrapper creates it on
        /// the first request, the static cb_ field holds it, and later requests reuse it.
        /// </summary>
        static global::System.Delegate? GetOnAddedToConversationNotification_Ljava_lang_String_Handler ()
        {
            // The cast requires n_OnAddedToConversationNotification_Ljava_lang_String_ to match
            // that delegate type's parameter list: the environment, Java this, and one reference
            // for the string.
            if (cb_onAddedToConversationNotification_Ljava_lang_String_ is null)
                cb_onAddedToConversationNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAddedToConversationNotification_Ljava_lang_String_);
            return cb_onAddedToConversationNotification_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path: maps the Java this handle to its managed listener, converts the
        /// string argument, and calls the managed OnAddedToConversationNotification.
        /// </summary>
        static void n_OnAddedToConversationNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves the JNI reference with the Java caller, so looking up the
            // managed object does not delete it. The trailing ! only silences the nullability
            // warning.
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // GetString turns the Java string into a managed string; native_p0 stays owned by the
            // caller, again because of DoNotTransfer.
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnAddedToConversationNotification (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the Java method ID; IntPtr.Zero means it has not been looked up
        /// yet, so the lookup costs one JNI call per instance.
        /// </summary>
        IntPtr id_onAddedToConversationNotification_Ljava_lang_String_;
        /// <summary>
        /// Managed-to-Java path: calls onAddedToConversationNotification on the wrapped Java
        /// object, passing the managed string converted to a Java string.
        /// </summary>
        public unsafe void OnAddedToConversationNotification (string? p0)
        {
            // Resolves the method by name and the JNI signature "(Ljava/lang/String;)V", meaning
            // one String argument and a void return, against the runtime class in class_ref.
            if (id_onAddedToConversationNotification_Ljava_lang_String_ == IntPtr.Zero)
                id_onAddedToConversationNotification_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAddedToConversationNotification", "(Ljava/lang/String;)V");
            // NewString creates a Java string and returns a local reference that this method owns
            // and must free itself.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            // One JValue slot per Java parameter, allocated on the stack so nothing has to be
            // freed for the array after the call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            // Invokes the method on Handle, the wrapped Java object, with the cached ID and the
            // one-slot argument array.
            JNIEnv.CallVoidMethod  (Handle, id_onAddedToConversationNotification_Ljava_lang_String_, __args);
            // Deleting the local reference after the call keeps repeated calls from a thread that
            // stays in native code from piling up references that are never released.
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Callback for OnClientSynchronization.
        /// </summary>
        /// <remarks>
        /// <para>Callback method called when the conversations client synchronization state has changed. The
        /// conversations client needs to be in the synchronized state in order to access
        /// conversations.</para>
        /// <para>Kotlin docs: <c>fun onClientSynchronization(status: SynchronizationStatus): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onClientSynchronization
        /// </java-name>
        static global::System.Delegate? cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds the wrapper delegate for n_OnClientSynchronization_..., caches it in the
        /// matching static cb_ field, and returns the cached delegate on every later call.
        /// </summary>
        static global::System.Delegate? GetOnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_Handler ()
        {
            if (cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ is null)
                cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_);
            return cb_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_;
        }

        /// <summary>
        /// Java-to-managed path for synchronization changes: wraps the incoming Java status object
        /// and passes it to the managed listener's OnClientSynchronization.
        /// </summary>
        static void n_OnClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Gets the managed wrapper for the Java status object, typed as the nested
            // SynchronizationStatus of IConversationsClient; the Java caller keeps its reference.
            global::Twilio.Conversations.IConversationsClient.SynchronizationStatus? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnClientSynchronization (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onClientSynchronization method ID for this instance; it stays zero until the
        /// first managed call.
        /// </summary>
        IntPtr id_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_;
        /// <summary>
        /// Forwards a managed status object to Java through its existing handle. No new local
        /// reference is created here, so unlike the string methods nothing is deleted after the
        /// call.
        /// </summary>
        public unsafe void OnClientSynchronization (global::Twilio.Conversations.IConversationsClient.SynchronizationStatus? p0)
        {
            // In the signature, $ is how JNI names the class SynchronizationStatus nested inside
            // ConversationsClient; the name and signature must match the Java declaration exactly.
            if (id_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ == IntPtr.Zero)
                id_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_ = JNIEnv.GetMethodID (class_ref, "onClientSynchronization", "(Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;)V");
            JValue* __args = stackalloc JValue [1];
            // A null status is sent as IntPtr.Zero, which Java receives as null. A non-null
            // argument is cast to Java.Lang.Object to read its Handle, so an object of any other
            // kind throws InvalidCastException here.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // Java receives the very object behind p0's handle, not a converted copy made by this
            // method.
            JNIEnv.CallVoidMethod  (Handle, id_onClientSynchronization_Lcom_twilio_conversations_ConversationsClient_SynchronizationStatus_, __args);
        }

        /// <summary>
        /// Callback for OnConnectionStateChange.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for changes in the conversation client connection state.</para>
        /// <para>Kotlin docs: <c>fun onConnectionStateChange(state: ConnectionState): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onConnectionStateChange
        /// </java-name>
        static global::System.Delegate? cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached wrapper for n_OnConnectionStateChange_..., creating it only while the
        /// static field is still null.
        /// </summary>
        static global::System.Delegate? GetOnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_Handler ()
        {
            if (cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ is null)
                cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_);
            return cb_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_;
        }

        /// <summary>
        /// Wraps the incoming Java ConnectionState as its managed type and passes it to the managed
        /// listener's OnConnectionStateChange.
        /// </summary>
        static void n_OnConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // native_p0 stays owned by the Java caller, as DoNotTransfer requests, so this method
            // frees nothing.
            global::Twilio.Conversations.IConversationsClient.ConnectionState? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConnectionStateChange (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onConnectionStateChange method ID, resolved on this instance's first
        /// OnConnectionStateChange call.
        /// </summary>
        IntPtr id_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_;
        /// <summary>
        /// Sends a managed ConnectionState to the wrapped Java listener using the state object's
        /// own handle.
        /// </summary>
        public unsafe void OnConnectionStateChange (global::Twilio.Conversations.IConversationsClient.ConnectionState? p0)
        {
            // The signature names ConnectionState as a class nested in ConversationsClient and
            // declares a void return.
            if (id_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ == IntPtr.Zero)
                id_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_ = JNIEnv.GetMethodID (class_ref, "onConnectionStateChange", "(Lcom/twilio/conversations/ConversationsClient$ConnectionState;)V");
            JValue* __args = stackalloc JValue [1];
            // Null becomes a Java null reference; any other value must be a Java.Lang.Object so
            // that its Handle can be passed.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onConnectionStateChange_Lcom_twilio_conversations_ConversationsClient_ConnectionState_, __args);
        }

        /// <summary>
        /// Callback for OnConversationAdded.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for when a conversation is added to the client's conversation list.</para>
        /// <para>Kotlin docs: <c>fun onConversationAdded(conversation: Conversation): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onConversationAdded
        /// </java-name>
        static global::System.Delegate? cb_onConversationAdded_Lcom_twilio_conversations_Conversation_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the wrapper delegate for the conversation-added entry point on first request and
        /// returns the cached copy after that.
        /// </summary>
        static global::System.Delegate? GetOnConversationAdded_Lcom_twilio_conversations_Conversation_Handler ()
        {
            if (cb_onConversationAdded_Lcom_twilio_conversations_Conversation_ is null)
                cb_onConversationAdded_Lcom_twilio_conversations_Conversation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationAdded_Lcom_twilio_conversations_Conversation_);
            return cb_onConversationAdded_Lcom_twilio_conversations_Conversation_;
        }

        /// <summary>
        /// Java-to-managed path: wraps the added Java conversation as IConversation and calls the
        /// managed listener's OnConversationAdded.
        /// </summary>
        static void n_OnConversationAdded_Lcom_twilio_conversations_Conversation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The conversation handle is looked up without taking over its reference, so its
            // lifetime stays with the Java caller.
            global::Twilio.Conversations.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConversationAdded (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache for the onConversationAdded method ID, zero until first use.
        /// </summary>
        IntPtr id_onConversationAdded_Lcom_twilio_conversations_Conversation_;
        /// <summary>
        /// Calls onConversationAdded on the wrapped Java object, passing the conversation's
        /// existing handle.
        /// </summary>
        public unsafe void OnConversationAdded (global::Twilio.Conversations.IConversation? p0)
        {
            // "(Lcom/twilio/conversations/Conversation;)V" describes one Conversation argument and
            // a void return.
            if (id_onConversationAdded_Lcom_twilio_conversations_Conversation_ == IntPtr.Zero)
                id_onConversationAdded_Lcom_twilio_conversations_Conversation_ = JNIEnv.GetMethodID (class_ref, "onConversationAdded", "(Lcom/twilio/conversations/Conversation;)V");
            JValue* __args = stackalloc JValue [1];
            // Reaching Handle requires a cast to Java.Lang.Object, so an IConversation implemented
            // by a plain managed object throws InvalidCastException; a null conversation is sent
            // as Java null.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onConversationAdded_Lcom_twilio_conversations_Conversation_, __args);
        }

        /// <summary>
        /// Callback for OnConversationDeleted.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for when a conversation is deleted from the client's conversation list.</para>
        /// <para>Kotlin docs: <c>fun onConversationDeleted(conversation: Conversation): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onConversationDeleted
        /// </java-name>
        static global::System.Delegate? cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy pattern for the conversation-deleted entry point: build the delegate once,
        /// keep it in the static field, return it.
        /// </summary>
        static global::System.Delegate? GetOnConversationDeleted_Lcom_twilio_conversations_Conversation_Handler ()
        {
            if (cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_ is null)
                cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationDeleted_Lcom_twilio_conversations_Conversation_);
            return cb_onConversationDeleted_Lcom_twilio_conversations_Conversation_;
        }

        /// <summary>
        /// Wraps the deleted Java conversation as IConversation and forwards it to the managed
        /// listener's OnConversationDeleted.
        /// </summary>
        static void n_OnConversationDeleted_Lcom_twilio_conversations_Conversation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The Java caller keeps ownership of native_p0, so no reference is released here.
            global::Twilio.Conversations.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConversationDeleted (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onConversationDeleted method ID for this instance.
        /// </summary>
        IntPtr id_onConversationDeleted_Lcom_twilio_conversations_Conversation_;
        /// <summary>
        /// Calls onConversationDeleted on the wrapped Java object with the conversation's handle,
        /// with no local references to clean up.
        /// </summary>
        public unsafe void OnConversationDeleted (global::Twilio.Conversations.IConversation? p0)
        {
            if (id_onConversationDeleted_Lcom_twilio_conversations_Conversation_ == IntPtr.Zero)
                id_onConversationDeleted_Lcom_twilio_conversations_Conversation_ = JNIEnv.GetMethodID (class_ref, "onConversationDeleted", "(Lcom/twilio/conversations/Conversation;)V");
            JValue* __args = stackalloc JValue [1];
            // Null is passed as IntPtr.Zero; otherwise the conversation's existing handle is
            // passed as is.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onConversationDeleted_Lcom_twilio_conversations_Conversation_, __args);
        }

        /// <summary>
        /// Callback for OnConversationSynchronizationChange.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for changes in the conversation synchronization state.</para>
        /// <para>Kotlin docs: <c>fun onConversationSynchronizationChange(conversation: Conversation): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onConversationSynchronizationChange
        /// </java-name>
        static global::System.Delegate? cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_;
#pragma warning disable 0169
        /// <summary>
        /// Hands out the cached delegate for n_OnConversationSynchronizationChange_..., creating it
        /// through JNINativeWrapper when the field is null.
        /// </summary>
        static global::System.Delegate? GetOnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_Handler ()
        {
            if (cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ is null)
                cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_);
            return cb_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_;
        }

        /// <summary>
        /// Java-to-managed path for per-conversation synchronization changes, with the same
        /// single-conversation conversion as the added and deleted callbacks.
        /// </summary>
        static void n_OnConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Twilio.Conversations.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConversationSynchronizationChange (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for onConversationSynchronizationChange; zero means it is looked up on
        /// the next call.
        /// </summary>
        IntPtr id_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_;
        /// <summary>
        /// Passes the conversation to the Java listener's onConversationSynchronizationChange by
        /// handle.
        /// </summary>
        public unsafe void OnConversationSynchronizationChange (global::Twilio.Conversations.IConversation? p0)
        {
            if (id_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ == IntPtr.Zero)
                id_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_ = JNIEnv.GetMethodID (class_ref, "onConversationSynchronizationChange", "(Lcom/twilio/conversations/Conversation;)V");
            JValue* __args = stackalloc JValue [1];
            // Same null handling as the other object arguments: null becomes a Java null, and
            // anything else must be a Java.Lang.Object.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onConversationSynchronizationChange_Lcom_twilio_conversations_Conversation_, __args);
        }

        /// <summary>
        /// Callback for OnConversationUpdated.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for when a conversation is updated.</para>
        /// <para>Kotlin docs: <c>fun onConversationUpdated(conversation: Conversation, updateReason: Conversation.UpdateReason): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// <param name="p1">p1</param>
        /// 
        /// <java-name>
        /// onConversationUpdated
        /// </java-name>
        static global::System.Delegate? cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate for n_OnConversationUpdated_..., which takes two Java
        /// references instead of one.
        /// </summary>
        static global::System.Delegate? GetOnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_Handler ()
        {
            // The cast names a different delegate type from the one-argument handlers because the
            // target n_ method has an extra IntPtr for the update reason.
            if (cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ is null)
                cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_);
            return cb_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_;
        }

        /// <summary>
        /// Java-to-managed path with two arguments: wraps both the conversation and its update
        /// reason, then calls the managed OnConversationUpdated with them in the same order.
        /// </summary>
        static void n_OnConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Twilio.Conversations.IConversation? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The reason is wrapped as the nested managed type IConversation.UpdateReason; like
            // the conversation, its reference stays with the caller.
            global::Twilio.Conversations.IConversation.UpdateReason? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason> (native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.OnConversationUpdated (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onConversationUpdated method ID for this instance, zero until the first call.
        /// </summary>
        IntPtr id_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_;
        /// <summary>
        /// Sends a conversation and its update reason to the Java listener in a single call.
        /// </summary>
        public unsafe void OnConversationUpdated (global::Twilio.Conversations.IConversation? p0, global::Twilio.Conversations.IConversation.UpdateReason? p1)
        {
            // The signature lists Conversation and then Conversation$UpdateReason, so the __args
            // slots below must follow that order.
            if (id_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ == IntPtr.Zero)
                id_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onConversationUpdated", "(Lcom/twilio/conversations/Conversation;Lcom/twilio/conversations/Conversation$UpdateReason;)V");
            // Two slots: index 0 holds the conversation and index 1 holds the reason.
            JValue* __args = stackalloc JValue [2];
            // Each argument is checked for null on its own; a non-null conversation with a null
            // reason sends a real handle in slot 0 and IntPtr.Zero in slot 1.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // Java reads both slots as object references according to the signature resolved
            // above.
            JNIEnv.CallVoidMethod  (Handle, id_onConversationUpdated_Lcom_twilio_conversations_Conversation_Lcom_twilio_conversations_Conversation_UpdateReason_, __args);
        }

        /// <summary>
        /// Callback for OnError.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for when an error occurs. Follow the instructions in ErrorInfo in order
        /// to solve your error.</para>
        /// <para>Kotlin docs: <c>fun onError(errorInfo: ErrorInfo): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onError
        /// </java-name>
        static global::System.Delegate? cb_onError_Lcom_twilio_util_ErrorInfo_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached wrapper for the error entry point, building it on first use.
        /// </summary>
        static global::System.Delegate? GetOnError_Lcom_twilio_util_ErrorInfo_Handler ()
        {
            if (cb_onError_Lcom_twilio_util_ErrorInfo_ is null)
                cb_onError_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_util_ErrorInfo_);
            return cb_onError_Lcom_twilio_util_ErrorInfo_;
        }

        /// <summary>
        /// Wraps the incoming Java ErrorInfo as the managed ErrorInfo type and forwards it to the
        /// managed listener's OnError.
        /// </summary>
        static void n_OnError_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ErrorInfo lives in the Com.Twilio.Util namespace, matching the com/twilio/util
            // package in the signature, unlike the other argument types here.
            global::Com.Twilio.Util.ErrorInfo? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Util.ErrorInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnError (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onError method ID for this instance.
        /// </summary>
        IntPtr id_onError_Lcom_twilio_util_ErrorInfo_;
        /// <summary>
        /// Passes a managed ErrorInfo to the Java listener's onError through the error object's
        /// handle.
        /// </summary>
        public unsafe void OnError (global::Com.Twilio.Util.ErrorInfo? p0)
        {
            if (id_onError_Lcom_twilio_util_ErrorInfo_ == IntPtr.Zero)
                id_onError_Lcom_twilio_util_ErrorInfo_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/twilio/util/ErrorInfo;)V");
            JValue* __args = stackalloc JValue [1];
            // A null ErrorInfo is sent as a Java null; otherwise its existing handle is used and
            // nothing is freed afterwards.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_twilio_util_ErrorInfo_, __args);
        }

        /// <summary>
        /// Callback for OnNewMessageNotification.
        /// </summary>
        /// <remarks>
        /// <para>Method invoked for new message notifications.</para>
        /// <para>Kotlin docs: <c>fun onNewMessageNotification(conversationSid: String, messageSid: String, messageIndex: Long): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// <param name="p1">p1</param>
        /// <param name="p2">p2</param>
        /// 
        /// <java-name>
        /// onNewMessageNotification
        /// </java-name>
        static global::System.Delegate? cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_OnNewMessageNotification_..., whose delegate type must also
        /// carry a long after the two string references.
        /// </summary>
        static global::System.Delegate? GetOnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_JHandler ()
        {
            if (cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J is null)
                cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJ_V) n_OnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J);
            return cb_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
        }

        /// <summary>
        /// Receives two Java string references and a Java long. The long arrives as a plain C# long
        /// that needs no conversion, while each string is converted separately.
        /// </summary>
        static void n_OnNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // Both strings are read with DoNotTransfer, so the caller keeps both references.
            string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
            // Arguments reach the managed listener in Java order: first string, second string,
            // then the long.
            __this.OnNewMessageNotification (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onNewMessageNotification method ID for this instance.
        /// </summary>
        IntPtr id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J;
        /// <summary>
        /// Marshals two managed strings and a long into one Java call to onNewMessageNotification.
        /// </summary>
        public unsafe void OnNewMessageNotification (string? p0, string? p1, long p2)
        {
            // In "(Ljava/lang/String;Ljava/lang/String;J)V", J is JNI's code for a long parameter
            // and V for a void return.
            if (id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J == IntPtr.Zero)
                id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "onNewMessageNotification", "(Ljava/lang/String;Ljava/lang/String;J)V");
            // The first of two local references this method creates and must delete after the
            // call.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            // Three slots, one per Java parameter in signature order.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            // The long is stored by value; for example p2 = 42 reaches Java as the long 42, with
            // no reference to free.
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod  (Handle, id_onNewMessageNotification_Ljava_lang_String_Ljava_lang_String_J, __args);
            // Only the two references made by NewString are freed; the long slot owns nothing.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }

        /// <summary>
        /// Callback for OnNotificationFailed.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for push notification failures.</para>
        /// <para>Kotlin docs: <c>fun onNotificationFailed(errorInfo: ErrorInfo): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onNotificationFailed
        /// </java-name>
        static global::System.Delegate? cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_;
#pragma warning disable 0169
        /// <summary>
        /// Creates and caches the wrapper delegate for the notification-failed entry point.
        /// </summary>
        static global::System.Delegate? GetOnNotificationFailed_Lcom_twilio_util_ErrorInfo_Handler ()
        {
            if (cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_ is null)
                cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNotificationFailed_Lcom_twilio_util_ErrorInfo_);
            return cb_onNotificationFailed_Lcom_twilio_util_ErrorInfo_;
        }

        /// <summary>
        /// Java-to-managed path for notification failures, converting the ErrorInfo the same way as
        /// the error callback.
        /// </summary>
        static void n_OnNotificationFailed_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The ErrorInfo wrapper is obtained without taking over the caller's reference.
            global::Com.Twilio.Util.ErrorInfo? p0 = global::Java.Lang.Object.GetObject<global::Com.Twilio.Util.ErrorInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnNotificationFailed (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onNotificationFailed method ID, looked up on the first call.
        /// </summary>
        IntPtr id_onNotificationFailed_Lcom_twilio_util_ErrorInfo_;
        /// <summary>
        /// Forwards a managed ErrorInfo to the Java listener's onNotificationFailed.
        /// </summary>
        public unsafe void OnNotificationFailed (global::Com.Twilio.Util.ErrorInfo? p0)
        {
            if (id_onNotificationFailed_Lcom_twilio_util_ErrorInfo_ == IntPtr.Zero)
                id_onNotificationFailed_Lcom_twilio_util_ErrorInfo_ = JNIEnv.GetMethodID (class_ref, "onNotificationFailed", "(Lcom/twilio/util/ErrorInfo;)V");
            JValue* __args = stackalloc JValue [1];
            // Null becomes a Java null; otherwise the ErrorInfo's own handle is passed.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onNotificationFailed_Lcom_twilio_util_ErrorInfo_, __args);
        }

        /// <summary>
        /// Callback for OnNotificationSubscribed.
        /// </summary>
        /// <remarks>
        /// <para>Inform the library that the notification subscription was successful.</para>
        /// <para>Kotlin docs: <c>fun onNotificationSubscribed(): Unit</c></para>
        /// </remarks>
        /// 
        /// <java-name>
        /// onNotificationSubscribed
        /// </java-name>
        static global::System.Delegate? cb_onNotificationSubscribed;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate for n_OnNotificationSubscribed, which takes only the
        /// environment and Java this.
        /// </summary>
        static global::System.Delegate? GetOnNotificationSubscribedHandler ()
        {
            if (cb_onNotificationSubscribed is null)
                cb_onNotificationSubscribed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnNotificationSubscribed);
            return cb_onNotificationSubscribed;
        }

        /// <summary>
        /// No arguments need converting: the method only maps Java this to the managed listener and
        /// calls OnNotificationSubscribed.
        /// </summary>
        static void n_OnNotificationSubscribed (IntPtr jnienv, IntPtr native__this)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnNotificationSubscribed ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onNotificationSubscribed method ID for this instance.
        /// </summary>
        IntPtr id_onNotificationSubscribed;
        /// <summary>
        /// With no parameters there is no JValue array, so this method needs no unsafe context and
        /// uses the CallVoidMethod overload without arguments.
        /// </summary>
        public void OnNotificationSubscribed ()
        {
            // "()V" means no parameters and a void return.
            if (id_onNotificationSubscribed == IntPtr.Zero)
                id_onNotificationSubscribed = JNIEnv.GetMethodID (class_ref, "onNotificationSubscribed", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_onNotificationSubscribed);
        }

        /// <summary>
        /// Callback for OnRemovedFromConversationNotification.
        /// </summary>
        /// <remarks>
        /// <para>Method invoked for removed conversation notifications.</para>
        /// <para>Kotlin docs: <c>fun onRemovedFromConversationNotification(conversationSid: String): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onRemovedFromConversationNotification
        /// </java-name>
        static global::System.Delegate? cb_onRemovedFromConversationNotification_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the delegate for the removed-from-conversation entry point, which has
        /// the same one-string shape as the added-to-conversation handler.
        /// </summary>
        static global::System.Delegate? GetOnRemovedFromConversationNotification_Ljava_lang_String_Handler ()
        {
            if (cb_onRemovedFromConversationNotification_Ljava_lang_String_ is null)
                cb_onRemovedFromConversationNotification_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRemovedFromConversationNotification_Ljava_lang_String_);
            return cb_onRemovedFromConversationNotification_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts the incoming Java string to a managed string and calls the managed listener's
        /// OnRemovedFromConversationNotification.
        /// </summary>
        static void n_OnRemovedFromConversationNotification_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The string reference stays owned by the caller, so only the managed copy produced by
            // GetString is used afterwards.
            string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnRemovedFromConversationNotification (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onRemovedFromConversationNotification method ID for this instance.
        /// </summary>
        IntPtr id_onRemovedFromConversationNotification_Ljava_lang_String_;
        /// <summary>
        /// Calls the Java onRemovedFromConversationNotification with a Java string created from p0.
        /// </summary>
        public unsafe void OnRemovedFromConversationNotification (string? p0)
        {
            if (id_onRemovedFromConversationNotification_Ljava_lang_String_ == IntPtr.Zero)
                id_onRemovedFromConversationNotification_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onRemovedFromConversationNotification", "(Ljava/lang/String;)V");
            // Creates a local reference owned by this method, released once the call returns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_p0);
            JNIEnv.CallVoidMethod  (Handle, id_onRemovedFromConversationNotification_Ljava_lang_String_, __args);
            // Frees the string's local reference, mirroring the cleanup in
            // OnAddedToConversationNotification.
            JNIEnv.DeleteLocalRef (native_p0);
        }

        /// <summary>
        /// Callback for OnTokenAboutToExpire.
        /// </summary>
        /// <remarks>
        /// <para>Method invoked when token is about to expire. The library user should
        /// register with a new token using
        /// <see cref="IConversationsClient">#setToken</see>.  Note that this
        /// new token must be for the identity as the previous token.</para>
        /// <para>Kotlin docs: <c>fun onTokenAboutToExpire(): Unit</c></para>
        /// </remarks>
        /// 
        /// <java-name>
        /// onTokenAboutToExpire
        /// </java-name>
        static global::System.Delegate? cb_onTokenAboutToExpire;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate for the token-about-to-expire entry point, creating it when
        /// the field is null.
        /// </summary>
        static global::System.Delegate? GetOnTokenAboutToExpireHandler ()
        {
            if (cb_onTokenAboutToExpire is null)
                cb_onTokenAboutToExpire = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTokenAboutToExpire);
            return cb_onTokenAboutToExpire;
        }

        /// <summary>
        /// No arguments to convert; it only resolves the managed listener behind Java this and
        /// calls OnTokenAboutToExpire.
        /// </summary>
        static void n_OnTokenAboutToExpire (IntPtr jnienv, IntPtr native__this)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnTokenAboutToExpire ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onTokenAboutToExpire method ID.
        /// </summary>
        IntPtr id_onTokenAboutToExpire;
        /// <summary>
        /// Calls the parameterless onTokenAboutToExpire on the wrapped Java object.
        /// </summary>
        public void OnTokenAboutToExpire ()
        {
            // Resolved lazily with the "()V" signature against class_ref.
            if (id_onTokenAboutToExpire == IntPtr.Zero)
                id_onTokenAboutToExpire = JNIEnv.GetMethodID (class_ref, "onTokenAboutToExpire", "()V");
            JNIEnv.CallVoidMethod  (Handle, id_onTokenAboutToExpire);
        }

        /// <summary>
        /// Callback for OnTokenExpired.
        /// </summary>
        /// <remarks>
        /// <para>Method invoked when the token has expired. You should create a new client
        /// providing a new token generated on your backend.</para>
        /// <para>Kotlin docs: <c>fun onTokenExpired(): Unit</c></para>
        /// </remarks>
        /// 
        /// <java-name>
        /// onTokenExpired
        /// </java-name>
        static global::System.Delegate? cb_onTokenExpired;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for n_OnTokenExpired on first request and keeps it in the static
        /// field.
        /// </summary>
        static global::System.Delegate? GetOnTokenExpiredHandler ()
        {
            if (cb_onTokenExpired is null)
                cb_onTokenExpired = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTokenExpired);
            return cb_onTokenExpired;
        }

        /// <summary>
        /// Maps Java this to the managed listener and calls OnTokenExpired; there are no arguments
        /// to convert.
        /// </summary>
        static void n_OnTokenExpired (IntPtr jnienv, IntPtr native__this)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnTokenExpired ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onTokenExpired method ID for this instance.
        /// </summary>
        IntPtr id_onTokenExpired;
        /// <summary>
        /// Calls onTokenExpired on the wrapped Java object with no arguments.
        /// </summary>
        public void OnTokenExpired ()
        {
            if (id_onTokenExpired == IntPtr.Zero)
                id_onTokenExpired = JNIEnv.GetMethodID (class_ref, "onTokenExpired", "()V");
            // Uses the overload without an argument array, since the Java method takes no
            // parameters.
            JNIEnv.CallVoidMethod  (Handle, id_onTokenExpired);
        }

        /// <summary>
        /// Callback for OnUserSubscribed.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for when the conversations client has subscribed to a user. These users
        /// may be listed in the local user subscription list and will receive user update
        /// notifications for the user.</para>
        /// <para>Kotlin docs: <c>fun onUserSubscribed(user: User): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onUserSubscribed
        /// </java-name>
        static global::System.Delegate? cb_onUserSubscribed_Lcom_twilio_conversations_User_;
#pragma warning disable 0169
        /// <summary>
        /// Creates and caches the wrapper delegate for the user-subscribed entry point.
        /// </summary>
        static global::System.Delegate? GetOnUserSubscribed_Lcom_twilio_conversations_User_Handler ()
        {
            if (cb_onUserSubscribed_Lcom_twilio_conversations_User_ is null)
                cb_onUserSubscribed_Lcom_twilio_conversations_User_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUserSubscribed_Lcom_twilio_conversations_User_);
            return cb_onUserSubscribed_Lcom_twilio_conversations_User_;
        }

        /// <summary>
        /// Wraps the incoming Java user as IUser and passes it to the managed listener's
        /// OnUserSubscribed.
        /// </summary>
        static void n_OnUserSubscribed_Lcom_twilio_conversations_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The user handle is looked up with DoNotTransfer, so the Java caller keeps its
            // reference.
            global::Twilio.Conversations.IUser? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnUserSubscribed (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onUserSubscribed method ID, zero until first use.
        /// </summary>
        IntPtr id_onUserSubscribed_Lcom_twilio_conversations_User_;
        /// <summary>
        /// Sends a managed IUser to the Java listener's onUserSubscribed through its handle.
        /// </summary>
        public unsafe void OnUserSubscribed (global::Twilio.Conversations.IUser? p0)
        {
            if (id_onUserSubscribed_Lcom_twilio_conversations_User_ == IntPtr.Zero)
                id_onUserSubscribed_Lcom_twilio_conversations_User_ = JNIEnv.GetMethodID (class_ref, "onUserSubscribed", "(Lcom/twilio/conversations/User;)V");
            JValue* __args = stackalloc JValue [1];
            // Null becomes a Java null; a non-null IUser must be a Java.Lang.Object, or the cast
            // throws.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onUserSubscribed_Lcom_twilio_conversations_User_, __args);
        }

        /// <summary>
        /// Callback for OnUserUnsubscribed.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for when user unsubscribe from a user.</para>
        /// <para>Kotlin docs: <c>fun onUserUnsubscribed(user: User): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// 
        /// <java-name>
        /// onUserUnsubscribed
        /// </java-name>
        static global::System.Delegate? cb_onUserUnsubscribed_Lcom_twilio_conversations_User_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the cached delegate for n_OnUserUnsubscribed_..., building it on first request.
        /// </summary>
        static global::System.Delegate? GetOnUserUnsubscribed_Lcom_twilio_conversations_User_Handler ()
        {
            if (cb_onUserUnsubscribed_Lcom_twilio_conversations_User_ is null)
                cb_onUserUnsubscribed_Lcom_twilio_conversations_User_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUserUnsubscribed_Lcom_twilio_conversations_User_);
            return cb_onUserUnsubscribed_Lcom_twilio_conversations_User_;
        }

        /// <summary>
        /// Java-to-managed path for unsubscribed users, with the same IUser conversion as
        /// OnUserSubscribed.
        /// </summary>
        static void n_OnUserUnsubscribed_Lcom_twilio_conversations_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Twilio.Conversations.IUser? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnUserUnsubscribed (p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onUserUnsubscribed method ID for this instance.
        /// </summary>
        IntPtr id_onUserUnsubscribed_Lcom_twilio_conversations_User_;
        /// <summary>
        /// Passes the user to the Java listener's onUserUnsubscribed by handle, with no local
        /// references to free.
        /// </summary>
        public unsafe void OnUserUnsubscribed (global::Twilio.Conversations.IUser? p0)
        {
            if (id_onUserUnsubscribed_Lcom_twilio_conversations_User_ == IntPtr.Zero)
                id_onUserUnsubscribed_Lcom_twilio_conversations_User_ = JNIEnv.GetMethodID (class_ref, "onUserUnsubscribed", "(Lcom/twilio/conversations/User;)V");
            JValue* __args = stackalloc JValue [1];
            // The same null-to-IntPtr.Zero mapping as for every other object argument in this
            // class.
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            JNIEnv.CallVoidMethod  (Handle, id_onUserUnsubscribed_Lcom_twilio_conversations_User_, __args);
        }

        /// <summary>
        /// Callback for OnUserUpdated.
        /// </summary>
        /// <remarks>
        /// <para>Callback method for when a user is updated.</para>
        /// <para>Kotlin docs: <c>fun onUserUpdated(user: User, updateReason: User.UpdateReason): Unit</c></para>
        /// </remarks>
        /// 
        /// <param name="p0">p0</param>
        /// <param name="p1">p1</param>
        /// 
        /// <java-name>
        /// onUserUpdated
        /// </java-name>
        static global::System.Delegate? cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_;
#pragma warning disable 0169
        /// <summary>
        /// Builds and caches the two-reference delegate for the user-updated entry point.
        /// </summary>
        static global::System.Delegate? GetOnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_Handler ()
        {
            // As with the conversation-updated handler, the delegate type is the one with two
            // reference parameters after Java this.
            if (cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ is null)
                cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_);
            return cb_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_;
        }

        /// <summary>
        /// Wraps both the Java user and its update reason before calling the managed OnUserUpdated,
        /// keeping the Java argument order.
        /// </summary>
        static void n_OnUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Twilio.Conversations.IConversationsClientListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Twilio.Conversations.IUser? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser> (native_p0, JniHandleOwnership.DoNotTransfer)!;
            // The reason is wrapped as the nested managed type IUser.UpdateReason, and the caller
            // keeps its reference.
            global::Twilio.Conversations.IUser.UpdateReason? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.OnUserUpdated (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached onUserUpdated method ID for this instance.
        /// </summary>
        IntPtr id_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_;
        /// <summary>
        /// Sends a user and its update reason to the Java listener in one call.
        /// </summary>
        public unsafe void OnUserUpdated (global::Twilio.Conversations.IUser? p0, global::Twilio.Conversations.IUser.UpdateReason? p1)
        {
            // The signature lists User and then User$UpdateReason, which fixes the slot order
            // below.
            if (id_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ == IntPtr.Zero)
                id_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_ = JNIEnv.GetMethodID (class_ref, "onUserUpdated", "(Lcom/twilio/conversations/User;Lcom/twilio/conversations/User$UpdateReason;)V");
            // Two slots: index 0 is the user and index 1 is the reason.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            // The reason's null check is independent of the user's, so either slot may be a Java
            // null on its own.
            __args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
            // Both handles go to Java as they are; no local references were created, so nothing is
            // deleted afterwards.
            JNIEnv.CallVoidMethod  (Handle, id_onUserUpdated_Lcom_twilio_conversations_User_Lcom_twilio_conversations_User_UpdateReason_, __args);
        }
    }
}
