/*
 * Lets managed code call a Java object that implements the ConversationsClient interface through
 * JNI, and lets Java call back into a managed implementation of the same interface. The
 * constructor first checks the handle against the Java interface class. It then keeps a global
 * reference to the object's concrete runtime class in class_ref. Each outgoing member resolves its
 * Java method ID against class_ref on first use and caches it in an instance field. Arguments are
 * turned into JNI values: strings and lists become local references that are deleted after the
 * call. Returned references become managed wrappers that take ownership of the local reference.
 * Each static n_ method does the reverse for a call arriving from Java: it wraps the raw handles
 * without taking ownership, then forwards to the managed interface member. Dispose releases
 * class_ref, so every JNI call that needs the class must happen before disposal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Twilio.Conversations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='ConversationsClient']"
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient", DoNotGenerateAcw=true)]
	internal class IConversationsClientInvoker : global::Java.Lang.Object, global::Twilio.Conversations.IConversationsClient {

		/// <summary>
		/// Shared by all instances and keyed to the Java interface name. It supplies the interface
		/// class used by java_class_ref and the managed type reported by ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient", typeof (IConversationsClientInvoker));

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, not to the interface.
		/// This instance owns it: the constructor creates it and Dispose deletes it. Every
		/// GetMethodID lookup below resolves against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Maps a raw handle to a managed IConversationsClient. The base lookup returns an already
		/// registered peer or builds a wrapper. The transfer argument says whether the caller's
		/// reference is handed over.
		/// </summary>
		public static new IConversationsClient? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// The null-forgiving operator only silences the compiler; a null result still passes
			// through to the caller unchanged.
			return global::Java.Lang.Object.GetObject<IConversationsClient> (handle, transfer)!;
		}

		/// <summary>
		/// Runs before the base constructor sees the handle, so a handle to the wrong Java type is
		/// rejected before this object takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The check uses the interface class, so an instance of any Java class implementing
			// ConversationsClient passes. For anything else the exception message names the
			// object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.twilio.conversations.ConversationsClient'.");
			return handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports this invoker type as the managed peer type, taken from the shared _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Validate is evaluated as the base constructor argument, so the constructor body only
		/// ever runs for a handle that passed the instance check.
		/// </summary>
		public IConversationsClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference to the runtime class. A local reference is
			// only valid in the current JNI frame, so it is promoted to a global reference and the
			// local one is freed straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Releases the global class reference before the base class releases the object handle
		/// itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check keeps a second Dispose from deleting the same global reference twice.
			// Setting the field to zero afterwards is what makes that check work.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base call runs after the class reference is gone. Neither class_ref nor the
			// cached method IDs should be used after this point.
			base.Dispose (disposing);
		}

		/// <summary>
		/// The Java interface class, resolved through _members. In this class it is read only by
		/// Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every instance returns the same static _members object.
			get { return _members; }
		}

		/// <summary>
		/// One delegate shared by all instances. It is built lazily by the handler getter below so
		/// the wrapper is created once and then reused.
		/// </summary>
		static Delegate? cb_isReachabilityEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Returns a delegate around n_IsReachabilityEnabled whose shape matches a JNI native
		/// method taking the environment and the receiver and returning a boolean.
		/// </summary>
		static Delegate GetIsReachabilityEnabledHandler ()
		{
			// First call builds the delegate; later calls return the cached one.
			if (cb_isReachabilityEnabled == null)
				cb_isReachabilityEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReachabilityEnabled);
			return cb_isReachabilityEnabled;
		}

		/// <summary>
		/// Entry point for a call arriving from Java: resolves the managed object behind
		/// native__this and reads its property.
		/// </summary>
		static bool n_IsReachabilityEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the receiver reference belongs to the Java caller's frame, so the
			// wrapper must not delete it.
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsReachabilityEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached JNI method ID for this instance. Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_isReachabilityEnabled;
		public unsafe bool IsReachabilityEnabled {
			get {
				// The descriptor "()Z" must match the Java method exactly (no arguments, boolean
				// result), or GetMethodID fails.
				if (id_isReachabilityEnabled == IntPtr.Zero)
					id_isReachabilityEnabled = JNIEnv.GetMethodID (class_ref, "isReachabilityEnabled", "()Z");
				// A virtual call on the wrapped Java object, so the concrete class's
				// implementation runs.
				return JNIEnv.CallBooleanMethod (Handle, id_isReachabilityEnabled);
			}
		}

		static Delegate? cb_getMyConversations;
#pragma warning disable 0169
		static Delegate GetGetMyConversationsHandler ()
		{
			if (cb_getMyConversations == null)
				cb_getMyConversations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMyConversations);
			return cb_getMyConversations;
		}

		/// <summary>
		/// Converts the managed implementation's list into a new Java list and hands Java a local
		/// reference to it as the return value.
		/// </summary>
		static IntPtr n_GetMyConversations (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Twilio.Conversations.IConversation>.ToLocalJniHandle (__this.MyConversations);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for getMyConversations, resolved on first access of MyConversations.
		/// </summary>
		IntPtr id_getMyConversations;
		public unsafe global::System.Collections.Generic.IList<global::Twilio.Conversations.IConversation> MyConversations {
			get {
				if (id_getMyConversations == IntPtr.Zero)
					id_getMyConversations = JNIEnv.GetMethodID (class_ref, "getMyConversations", "()Ljava/util/List;");
				// CallObjectMethod returns a local reference. TransferLocalRef makes the list
				// wrapper responsible for releasing it, so nothing here deletes it.
				return JavaList<global::Twilio.Conversations.IConversation>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getMyConversations), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMyIdentity;
#pragma warning disable 0169
		static Delegate GetGetMyIdentityHandler ()
		{
			if (cb_getMyIdentity == null)
				cb_getMyIdentity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMyIdentity);
			return cb_getMyIdentity;
		}

		/// <summary>
		/// Java receives a fresh Java string built from the managed MyIdentity value.
		/// </summary>
		static IntPtr n_GetMyIdentity (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a new local Java string; returning it passes the reference to the
			// Java caller's frame.
			return JNIEnv.NewString (__this.MyIdentity);
		}
#pragma warning restore 0169

		IntPtr id_getMyIdentity;
		public unsafe string MyIdentity {
			get {
				if (id_getMyIdentity == IntPtr.Zero)
					id_getMyIdentity = JNIEnv.GetMethodID (class_ref, "getMyIdentity", "()Ljava/lang/String;");
				// GetString with TransferLocalRef reads the Java string into a managed string and
				// then releases the returned local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMyIdentity), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMyUser;
#pragma warning disable 0169
		static Delegate GetGetMyUserHandler ()
		{
			if (cb_getMyUser == null)
				cb_getMyUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMyUser);
			return cb_getMyUser;
		}

		/// <summary>
		/// Returns the managed user's Java handle as a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetMyUser (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MyUser);
		}
#pragma warning restore 0169

		IntPtr id_getMyUser;
		public unsafe global::Twilio.Conversations.IUser MyUser {
			get {
				if (id_getMyUser == IntPtr.Zero)
					id_getMyUser = JNIEnv.GetMethodID (class_ref, "getMyUser", "()Lcom/twilio/conversations/User;");
				// The returned local reference is given to the wrapper lookup, which maps it to a
				// managed IUser and takes over releasing it.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser> (JNIEnv.CallObjectMethod (Handle, id_getMyUser), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getProperties;
#pragma warning disable 0169
		static Delegate GetGetPropertiesHandler ()
		{
			if (cb_getProperties == null)
				cb_getProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProperties);
			return cb_getProperties;
		}

		/// <summary>
		/// Same pattern as n_GetMyUser, applied to the nested Properties type.
		/// </summary>
		static IntPtr n_GetProperties (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Properties);
		}
#pragma warning restore 0169

		IntPtr id_getProperties;
		public unsafe global::Twilio.Conversations.IConversationsClient.IProperties Properties {
			get {
				if (id_getProperties == IntPtr.Zero)
					id_getProperties = JNIEnv.GetMethodID (class_ref, "getProperties", "()Lcom/twilio/conversations/ConversationsClient$Properties;");
				// The descriptor names the nested Java type ConversationsClient$Properties; the
				// '$' separates outer and nested class names in JNI.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.IProperties> (JNIEnv.CallObjectMethod (Handle, id_getProperties), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getSubscribedUsers;
#pragma warning disable 0169
		static Delegate GetGetSubscribedUsersHandler ()
		{
			if (cb_getSubscribedUsers == null)
				cb_getSubscribedUsers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubscribedUsers);
			return cb_getSubscribedUsers;
		}

		/// <summary>
		/// Converts the managed list of users to a Java list and returns it as a local reference.
		/// </summary>
		static IntPtr n_GetSubscribedUsers (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Twilio.Conversations.IUser>.ToLocalJniHandle (__this.SubscribedUsers);
		}
#pragma warning restore 0169

		IntPtr id_getSubscribedUsers;
		public unsafe global::System.Collections.Generic.IList<global::Twilio.Conversations.IUser> SubscribedUsers {
			get {
				if (id_getSubscribedUsers == IntPtr.Zero)
					id_getSubscribedUsers = JNIEnv.GetMethodID (class_ref, "getSubscribedUsers", "()Ljava/util/List;");
				// Same ownership rule as MyConversations: the list wrapper takes the returned
				// local reference.
				return JavaList<global::Twilio.Conversations.IUser>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSubscribedUsers), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_twilio_conversations_ConversationsClientListener_Handler ()
		{
			if (cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_ == null)
				cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_twilio_conversations_ConversationsClientListener_);
			return cb_addListener_Lcom_twilio_conversations_ConversationsClientListener_;
		}

		/// <summary>
		/// Java passes a listener reference; it is wrapped without taking ownership and handed to
		/// the managed AddListener.
		/// </summary>
		static void n_AddListener_Lcom_twilio_conversations_ConversationsClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer again: the argument reference belongs to the Java caller's frame, just
			// like the receiver.
			global::Twilio.Conversations.IConversationsClientListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_addListener_Lcom_twilio_conversations_ConversationsClientListener_;
		/// <summary>
		/// Forwards the listener to the Java addListener method on the wrapped object.
		/// </summary>
		public unsafe void AddListener (global::Twilio.Conversations.IConversationsClientListener p0)
		{
			if (id_addListener_Lcom_twilio_conversations_ConversationsClientListener_ == IntPtr.Zero)
				id_addListener_Lcom_twilio_conversations_ConversationsClientListener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/twilio/conversations/ConversationsClientListener;)V");
			// One JValue per parameter in the descriptor. stackalloc keeps the array on this
			// method's stack, so it needs no cleanup and is gone when the method returns.
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the listener's Java handle, so the managed listener has to be a
			// Java-backed object.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_addListener_Lcom_twilio_conversations_ConversationsClientListener_, __args);
		}

		static Delegate? cb_conversationBuilder;
#pragma warning disable 0169
		static Delegate GetConversationBuilderHandler ()
		{
			if (cb_conversationBuilder == null)
				cb_conversationBuilder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ConversationBuilder);
			return cb_conversationBuilder;
		}

		/// <summary>
		/// Returns the builder produced by the managed implementation as a local reference for
		/// Java.
		/// </summary>
		static IntPtr n_ConversationBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ConversationBuilder ());
		}
#pragma warning restore 0169

		IntPtr id_conversationBuilder;
		/// <summary>
		/// Unlike the properties above, this is a method call, but it uses the same
		/// lookup-then-call pattern with no arguments.
		/// </summary>
		public unsafe global::Twilio.Conversations.IConversationsClient.IConversationBuilder ConversationBuilder ()
		{
			if (id_conversationBuilder == IntPtr.Zero)
				id_conversationBuilder = JNIEnv.GetMethodID (class_ref, "conversationBuilder", "()Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;");
			// The builder wrapper takes ownership of the returned local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.IConversationBuilder> (JNIEnv.CallObjectMethod (Handle, id_conversationBuilder), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
		static Delegate GetCreateConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_Handler ()
		{
			if (cb_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ == null)
				cb_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CreateConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_);
			return cb_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
		}

		/// <summary>
		/// Converts two incoming references, a Java string and a callback listener, then forwards
		/// both to the managed CreateConversation.
		/// </summary>
		static void n_CreateConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer copies the text but leaves the caller's reference
			// alone. A null Java string gives a null managed string.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.ICallbackListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator only quiets the compiler; a null p0 from Java reaches
			// the managed method as null.
			__this.CreateConversation (p0!, p1);
		}
#pragma warning restore 0169

		IntPtr id_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
		/// <summary>
		/// Passes a managed string and a callback listener to Java createConversation. The result
		/// arrives later through the listener rather than as a return value.
		/// </summary>
		public unsafe void CreateConversation (string p0, global::Twilio.Conversations.ICallbackListener p1)
		{
			if (id_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
				id_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "createConversation", "(Ljava/lang/String;Lcom/twilio/conversations/CallbackListener;)V");
			// NewString creates a local reference that exists only for this call. It is deleted
			// after CallVoidMethod returns so local references do not pile up when this method
			// runs many times in one native frame.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_createConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_, __args);
			// Deleted only after the Java call has returned, because Java reads the string during
			// the call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
		static Delegate GetGetAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_Handler ()
		{
			if (cb_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ == null)
				cb_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_);
			return cb_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
		}

		/// <summary>
		/// Same two-argument conversion as n_CreateConversation, forwarding to GetAndSubscribeUser.
		/// </summary>
		static void n_GetAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.ICallbackListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.GetAndSubscribeUser (p0!, p1);
		}
#pragma warning restore 0169

		IntPtr id_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
		/// <summary>
		/// Same pattern as CreateConversation: a temporary Java string plus a listener, with no
		/// return value. The result reaches the caller through p1.
		/// </summary>
		public unsafe void GetAndSubscribeUser (string p0, global::Twilio.Conversations.ICallbackListener p1)
		{
			if (id_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
				id_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getAndSubscribeUser", "(Ljava/lang/String;Lcom/twilio/conversations/CallbackListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_getAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_, __args);
			// Frees the temporary string created above once Java no longer needs it.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_getConnectionState;
#pragma warning disable 0169
		static Delegate GetGetConnectionStateHandler ()
		{
			if (cb_getConnectionState == null)
				cb_getConnectionState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConnectionState);
			return cb_getConnectionState;
		}

		/// <summary>
		/// The connection state is a Java object, not a primitive, so it goes back as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetConnectionState (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetConnectionState ());
		}
#pragma warning restore 0169

		IntPtr id_getConnectionState;
		/// <summary>
		/// The Java method returns ConversationsClient$ConnectionState as an object reference,
		/// which is mapped to the managed ConnectionState type.
		/// </summary>
		public unsafe global::Twilio.Conversations.IConversationsClient.ConnectionState GetConnectionState ()
		{
			if (id_getConnectionState == IntPtr.Zero)
				id_getConnectionState = JNIEnv.GetMethodID (class_ref, "getConnectionState", "()Lcom/twilio/conversations/ConversationsClient$ConnectionState;");
			// The wrapper takes the returned local reference, same as the other object-returning
			// members.
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState> (JNIEnv.CallObjectMethod (Handle, id_getConnectionState), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
		static Delegate GetGetConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_Handler ()
		{
			if (cb_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ == null)
				cb_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_GetConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_);
			return cb_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
		}

		/// <summary>
		/// Same as n_CreateConversation but forwards to GetConversation.
		/// </summary>
		static void n_GetConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.ICallbackListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.GetConversation (p0!, p1);
		}
#pragma warning restore 0169

		IntPtr id_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_;
		/// <summary>
		/// Looks up a conversation by the string p0; the outcome is delivered to listener p1.
		/// </summary>
		public unsafe void GetConversation (string p0, global::Twilio.Conversations.ICallbackListener p1)
		{
			if (id_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
				id_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getConversation", "(Ljava/lang/String;Lcom/twilio/conversations/CallbackListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_getConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate? cb_getParticipantsByIdentity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetParticipantsByIdentity_Ljava_lang_String_Handler ()
		{
			if (cb_getParticipantsByIdentity_Ljava_lang_String_ == null)
				cb_getParticipantsByIdentity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetParticipantsByIdentity_Ljava_lang_String_);
			return cb_getParticipantsByIdentity_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java identity string, asks the managed implementation for matching
		/// participants and returns them as a new Java list reference.
		/// </summary>
		static IntPtr n_GetParticipantsByIdentity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Twilio.Conversations.IParticipant>.ToLocalJniHandle (__this.GetParticipantsByIdentity (p0!));
		}
#pragma warning restore 0169

		IntPtr id_getParticipantsByIdentity_Ljava_lang_String_;
		/// <summary>
		/// The only member here that takes a string and returns a value directly. It builds a
		/// temporary Java string, calls Java and wraps the list that comes back.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Twilio.Conversations.IParticipant> GetParticipantsByIdentity (string p0)
		{
			if (id_getParticipantsByIdentity_Ljava_lang_String_ == IntPtr.Zero)
				id_getParticipantsByIdentity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getParticipantsByIdentity", "(Ljava/lang/String;)Ljava/util/List;");
			// Created before the argument array because the JValue needs the native handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is stored before the temporary string is deleted. The argument must stay
			// alive for the whole Java call, and the returned list is owned by its wrapper through
			// TransferLocalRef.
			global::System.Collections.Generic.IList<global::Twilio.Conversations.IParticipant>? __ret = JavaList<global::Twilio.Conversations.IParticipant>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getParticipantsByIdentity_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// Frees the argument string only; the returned list reference is not touched here.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret!;
		}

		static Delegate? cb_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
		static Delegate GetGetTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_Handler ()
		{
			if (cb_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ == null)
				cb_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_);
			return cb_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_;
		}

		/// <summary>
		/// Wraps the incoming Java list as a managed IList of IMedia without taking ownership, then
		/// returns the managed result's handle as a local reference.
		/// </summary>
		static IntPtr n_GetTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the Java list reference with the caller, so the wrapper will
			// not delete it.
			global::System.Collections.Generic.IList<global::Twilio.Conversations.IMedia>? p0 = JavaList<global::Twilio.Conversations.IMedia>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.ICallbackListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetTemporaryContentUrlsForMedia (p0!, p1));
		}
#pragma warning restore 0169

		IntPtr id_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_;
		/// <summary>
		/// Returns a cancellation token right away; the requested content arrives later through
		/// listener p1.
		/// </summary>
		public unsafe global::Twilio.Conversations.ICancellationToken GetTemporaryContentUrlsForMedia (global::System.Collections.Generic.IList<global::Twilio.Conversations.IMedia>? p0, global::Twilio.Conversations.ICallbackListener p1)
		{
			if (id_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
				id_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getTemporaryContentUrlsForMedia", "(Ljava/util/List;Lcom/twilio/conversations/CallbackListener;)Lcom/twilio/conversations/CancellationToken;");
			// Converts the managed media list into a Java list local reference that only has to
			// last through this call.
			IntPtr native_p0 = JavaList<global::Twilio.Conversations.IMedia>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			// The token wrapper takes ownership of the returned reference before the argument list
			// is released below.
			global::Twilio.Conversations.ICancellationToken __ret = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICancellationToken> (JNIEnv.CallObjectMethod (Handle, id_getTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_, __args), JniHandleOwnership.TransferLocalRef)!;
			// Releases the temporary Java list built from p0 after Java has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate? cb_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
		static Delegate GetGetTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_Handler ()
		{
			if (cb_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ == null)
				cb_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_);
			return cb_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_;
		}

		/// <summary>
		/// Same as n_GetTemporaryContentUrlsForMedia, but the incoming Java list is wrapped as a
		/// list of strings.
		/// </summary>
		static IntPtr n_GetTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Element type is string, so items are read as Java strings rather than as wrapped
			// objects.
			global::System.Collections.Generic.IList<string?>? p0 = JavaList<string?>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.ICallbackListener p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetTemporaryContentUrlsForMediaSids (p0!, p1));
		}
#pragma warning restore 0169

		IntPtr id_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_;
		/// <summary>
		/// Same flow as GetTemporaryContentUrlsForMedia, but it takes a list of string identifiers
		/// in place of media objects.
		/// </summary>
		public unsafe global::Twilio.Conversations.ICancellationToken GetTemporaryContentUrlsForMediaSids (global::System.Collections.Generic.IList<string?>? p0, global::Twilio.Conversations.ICallbackListener p1)
		{
			if (id_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
				id_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getTemporaryContentUrlsForMediaSids", "(Ljava/util/List;Lcom/twilio/conversations/CallbackListener;)Lcom/twilio/conversations/CancellationToken;");
			// Converts the managed string list into a Java list local reference, which is deleted
			// after the call.
			IntPtr native_p0 = JavaList<string?>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			global::Twilio.Conversations.ICancellationToken __ret = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICancellationToken> (JNIEnv.CallObjectMethod (Handle, id_getTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_, __args), JniHandleOwnership.TransferLocalRef)!;
			// Freed after the token has been wrapped, matching the media variant above.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate? cb_handleNotification_Lcom_twilio_conversations_NotificationPayload_;
#pragma warning disable 0169
		static Delegate GetHandleNotification_Lcom_twilio_conversations_NotificationPayload_Handler ()
		{
			if (cb_handleNotification_Lcom_twilio_conversations_NotificationPayload_ == null)
				cb_handleNotification_Lcom_twilio_conversations_NotificationPayload_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HandleNotification_Lcom_twilio_conversations_NotificationPayload_);
			return cb_handleNotification_Lcom_twilio_conversations_NotificationPayload_;
		}

		/// <summary>
		/// Wraps the incoming payload without taking ownership and forwards it to the managed
		/// HandleNotification.
		/// </summary>
		static void n_HandleNotification_Lcom_twilio_conversations_NotificationPayload_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the other arguments, NotificationPayload is a concrete class rather than an
			// interface wrapper.
			global::Twilio.Conversations.NotificationPayload p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.NotificationPayload> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleNotification (p0);
		}
#pragma warning restore 0169

		IntPtr id_handleNotification_Lcom_twilio_conversations_NotificationPayload_;
		/// <summary>
		/// Passes the payload's Java handle straight through. No local references are created, so
		/// there is nothing to delete afterwards.
		/// </summary>
		public unsafe void HandleNotification (global::Twilio.Conversations.NotificationPayload p0)
		{
			if (id_handleNotification_Lcom_twilio_conversations_NotificationPayload_ == IntPtr.Zero)
				id_handleNotification_Lcom_twilio_conversations_NotificationPayload_ = JNIEnv.GetMethodID (class_ref, "handleNotification", "(Lcom/twilio/conversations/NotificationPayload;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_handleNotification_Lcom_twilio_conversations_NotificationPayload_, __args);
		}

		static Delegate? cb_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
		static Delegate GetRegisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_Handler ()
		{
			if (cb_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ == null)
				cb_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RegisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_);
			return cb_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_;
		}

		/// <summary>
		/// Both arguments may come in as null and are passed on as they are.
		/// </summary>
		static void n_RegisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Nested Java type ConversationsClient$FCMToken, resolved without taking ownership of
			// the reference.
			global::Twilio.Conversations.IConversationsClient.FCMToken? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.FCMToken> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IStatusListener? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only quiet the compiler; null values reach
			// RegisterFCMToken unchanged.
			__this.RegisterFCMToken (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_;
		/// <summary>
		/// Both parameters are object wrappers, so their handles go straight into the argument
		/// array with no temporary references to free.
		/// </summary>
		public unsafe void RegisterFCMToken (global::Twilio.Conversations.IConversationsClient.FCMToken? p0, global::Twilio.Conversations.IStatusListener? p1)
		{
			if (id_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
				id_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "registerFCMToken", "(Lcom/twilio/conversations/ConversationsClient$FCMToken;Lcom/twilio/conversations/StatusListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_registerFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_, __args);
		}

		static Delegate? cb_removeAllListeners;
#pragma warning disable 0169
		static Delegate GetRemoveAllListenersHandler ()
		{
			if (cb_removeAllListeners == null)
				cb_removeAllListeners = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveAllListeners);
			return cb_removeAllListeners;
		}

		/// <summary>
		/// Forwards to the managed RemoveAllListeners. There are no arguments to convert beyond the
		/// receiver.
		/// </summary>
		static void n_RemoveAllListeners (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveAllListeners ();
		}
#pragma warning restore 0169

		IntPtr id_removeAllListeners;
		public unsafe void RemoveAllListeners ()
		{
			if (id_removeAllListeners == IntPtr.Zero)
				id_removeAllListeners = JNIEnv.GetMethodID (class_ref, "removeAllListeners", "()V");
			// Uses the overload with no argument array because the descriptor "()V" takes no
			// parameters.
			JNIEnv.CallVoidMethod  (Handle, id_removeAllListeners);
		}

		static Delegate? cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_;
#pragma warning disable 0169
		static Delegate GetRemoveListener_Lcom_twilio_conversations_ConversationsClientListener_Handler ()
		{
			if (cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_ == null)
				cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lcom_twilio_conversations_ConversationsClientListener_);
			return cb_removeListener_Lcom_twilio_conversations_ConversationsClientListener_;
		}

		/// <summary>
		/// The listener is typed nullable here, and a null from Java is passed on to
		/// RemoveListener.
		/// </summary>
		static void n_RemoveListener_Lcom_twilio_conversations_ConversationsClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Twilio.Conversations.IConversationsClientListener? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (p0!);
		}
#pragma warning restore 0169

		IntPtr id_removeListener_Lcom_twilio_conversations_ConversationsClientListener_;
		/// <summary>
		/// Mirrors AddListener with the same single-argument JValue layout, calling removeListener
		/// instead.
		/// </summary>
		public unsafe void RemoveListener (global::Twilio.Conversations.IConversationsClientListener? p0)
		{
			if (id_removeListener_Lcom_twilio_conversations_ConversationsClientListener_ == IntPtr.Zero)
				id_removeListener_Lcom_twilio_conversations_ConversationsClientListener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/twilio/conversations/ConversationsClientListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_removeListener_Lcom_twilio_conversations_ConversationsClientListener_, __args);
		}

		static Delegate? cb_shutdown;
#pragma warning disable 0169
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Shutdown);
			return cb_shutdown;
		}

		/// <summary>
		/// Forwards a Java shutdown call to the managed implementation.
		/// </summary>
		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Shutdown ();
		}
#pragma warning restore 0169

		IntPtr id_shutdown;
		/// <summary>
		/// Calls the Java shutdown method on the wrapped object. It does not dispose this wrapper
		/// or release class_ref; only Dispose does that.
		/// </summary>
		public unsafe void Shutdown ()
		{
			if (id_shutdown == IntPtr.Zero)
				id_shutdown = JNIEnv.GetMethodID (class_ref, "shutdown", "()V");
			// No arguments, so no array is allocated and nothing is cleaned up.
			JNIEnv.CallVoidMethod  (Handle, id_shutdown);
		}

		static Delegate? cb_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_Handler ()
		{
			if (cb_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ == null)
				cb_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UnregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_);
			return cb_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_;
		}

		/// <summary>
		/// Same argument handling as n_RegisterFCMToken, forwarding to UnregisterFCMToken.
		/// </summary>
		static void n_UnregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Twilio.Conversations.IConversationsClient.FCMToken? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.FCMToken> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IStatusListener? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterFCMToken (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_;
		/// <summary>
		/// Same shape as RegisterFCMToken: token and status listener handles passed directly, no
		/// return value.
		/// </summary>
		public unsafe void UnregisterFCMToken (global::Twilio.Conversations.IConversationsClient.FCMToken? p0, global::Twilio.Conversations.IStatusListener? p1)
		{
			if (id_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
				id_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "unregisterFCMToken", "(Lcom/twilio/conversations/ConversationsClient$FCMToken;Lcom/twilio/conversations/StatusListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_unregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_, __args);
		}

		static Delegate? cb_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
		static Delegate GetUpdateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler ()
		{
			if (cb_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == null)
				cb_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_UpdateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_);
			return cb_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
		}

		/// <summary>
		/// Copies the incoming Java string, wraps the optional status listener and forwards both to
		/// UpdateToken.
		/// </summary>
		static void n_UpdateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IConversationsClient __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java string becomes a null managed string, which is then passed on through
			// the null-forgiving operator.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.IStatusListener? p1 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UpdateToken (p0!, p1!);
		}
#pragma warning restore 0169

		IntPtr id_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_;
		/// <summary>
		/// Sends a new token string to Java. The outcome is reported through the optional status
		/// listener p1.
		/// </summary>
		public unsafe void UpdateToken (string p0, global::Twilio.Conversations.IStatusListener? p1)
		{
			if (id_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
				id_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "updateToken", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V");
			// A temporary Java string that must live until CallVoidMethod returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_updateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_, __args);
			// Deletes the temporary string so repeated calls do not build up local references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
