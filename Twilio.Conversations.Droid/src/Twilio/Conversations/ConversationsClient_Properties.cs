/*
 * Exposes a Java builder and a Java properties type of the conversations client, plus its
 * log-level enum, to managed code over JNI. Each invoker wraps a Java object that implements an
 * interface. Its constructor checks the object's type and keeps a global reference to the object's
 * runtime class; each member then looks up a JNI method ID on that class once, caches it per
 * instance, and calls through JNIEnv. The static n_ methods carry calls the other way, from Java
 * into a managed implementation: they recover the managed object, call the interface member and
 * turn the result back into a JNI handle. The log-level enum reads its constants from static Java
 * fields and calls Java static methods through shared peer members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	/// <summary>
	/// Wraps a Java object that implements the builder interface, so managed code can call the
	/// builder's methods on it. Each setter returns a builder, which lets calls be chained before
	/// CreateProperties produces the finished properties object.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient$Properties$Builder", DoNotGenerateAcw=true)]
	internal class IConversationsClientPropertiesBuilderInvoker : global::Java.Lang.Object, IConversationsClientPropertiesBuilder {
		/// <summary>
		/// Hides the base GetObject so callers get the handle typed as the builder interface. The
		/// transfer flag decides whether the wrapper takes over the reference it is given.
		/// </summary>
		public static new IConversationsClientPropertiesBuilder? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IConversationsClientPropertiesBuilder> (handle, transfer);
		}

		/// <summary>
		/// Handle of the interface's own Java class, resolved through _members. Only Validate uses
		/// it, for the type check; method lookups use class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the object's runtime class, captured in the constructor, rather than the
			// interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set in the constructor and
		/// released in Dispose, and every method ID lookup runs against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Peer members keyed by the interface's JNI name; java_class_ref, ThresholdType and
		/// JniPeerMembers all read from this one shared instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$Properties$Builder", typeof (IConversationsClientPropertiesBuilderInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so a Java object that does not
		/// implement the builder interface is rejected with InvalidCastException. The message names
		/// the object's actual Java class and the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.ConversationsClient.Properties.Builder"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base disposes the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing the field keeps a second Dispose from deleting the same global reference
			// twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle is validated first, then stored by the base according to transfer, before the
		/// body runs.
		/// </summary>
		public IConversationsClientPropertiesBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame. It is promoted to a global reference so later calls on other frames can still
			// use it, and the local one is then freed to save local reference slots.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of createProperties. It is shared by all
		/// instances and built on first request.
		/// </summary>
		static Delegate? cb_createProperties;
		/// <summary>
		/// Per-instance cache of the method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_createProperties;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native callback once and reuses it afterwards.
		/// JNINativeWrapper.CreateDelegate wraps n_CreateProperties so a managed exception is not
		/// thrown straight across the JNI boundary.
		/// </summary>
		static Delegate GetCreatePropertiesHandler ()
		{
			if (cb_createProperties == null)
				cb_createProperties = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateProperties);
			return cb_createProperties;
		}

		/// <summary>
		/// Entry point when Java calls createProperties on a managed implementation. DoNotTransfer
		/// is used because the Java caller still owns native__this. The result is returned to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_CreateProperties (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (((global::Twilio.Conversations.IConversationsClientPropertiesBuilder) __this).CreateProperties());
		}

		/// <summary>
		/// Looks up createProperties on the runtime class the first time it is called and calls it.
		/// The returned local reference is handed to GetObject with TransferLocalRef, so the
		/// wrapper owns and frees it. A null from Java comes back as null.
		/// </summary>
		public global::Twilio.Conversations.IConversationsClientProperties? CreateProperties ()
		{
			if (id_createProperties == IntPtr.Zero)
				id_createProperties = JNIEnv.GetMethodID (class_ref, "createProperties", "()Lcom/twilio/conversations/ConversationsClient$Properties;");
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientProperties> (JNIEnv.CallObjectMethod (Handle, id_createProperties), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for Java-to-managed setCommandTimeout calls, built lazily like the
		/// createProperties one.
		/// </summary>
		static Delegate? cb_setCommandTimeout_I;
		IntPtr id_setCommandTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetCommandTimeout_IHandler ()
		{
			if (cb_setCommandTimeout_I == null)
				cb_setCommandTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetCommandTimeout_I);
			return cb_setCommandTimeout_I;
		}

		/// <summary>
		/// Java passes the int straight through. The builder returned by the managed implementation
		/// is converted to a local handle for the Java caller.
		/// </summary>
		static IntPtr n_SetCommandTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (((global::Twilio.Conversations.IConversationsClientPropertiesBuilder) __this).SetCommandTimeout (p0));
		}

		/// <summary>
		/// The signature (I) followed by the builder type means one int argument and a builder
		/// result. For example, SetCommandTimeout(30000) packs 30000 into a single stack-allocated
		/// JValue and calls setCommandTimeout on the wrapped object. Any range check on the value
		/// is left to the Java side.
		/// </summary>
		public unsafe global::Twilio.Conversations.IConversationsClientPropertiesBuilder? SetCommandTimeout (int p0)
		{
			if (id_setCommandTimeout_I == IntPtr.Zero)
				id_setCommandTimeout_I = JNIEnv.GetMethodID (class_ref, "setCommandTimeout", "(I)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;");
			// The argument array lives on the stack and is only needed for the duration of the
			// call, so nothing has to be freed afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientPropertiesBuilder> (JNIEnv.CallObjectMethod (Handle, id_setCommandTimeout_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for Java-to-managed calls of the certificate-trust setter.
		/// </summary>
		static Delegate? cb_setDeferCertificateTrustToPlatform_Z;
		IntPtr id_setDeferCertificateTrustToPlatform_Z;
#pragma warning disable 0169
		static Delegate GetSetDeferCertificateTrustToPlatform_ZHandler ()
		{
			if (cb_setDeferCertificateTrustToPlatform_Z == null)
				cb_setDeferCertificateTrustToPlatform_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetDeferCertificateTrustToPlatform_Z);
			return cb_setDeferCertificateTrustToPlatform_Z;
		}

		/// <summary>
		/// The jboolean arrives already marshalled as a bool, and the managed builder's result goes
		/// back to Java as a local handle.
		/// </summary>
		static IntPtr n_SetDeferCertificateTrustToPlatform_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (((global::Twilio.Conversations.IConversationsClientPropertiesBuilder) __this).SetDeferCertificateTrustToPlatform (p0));
		}

		/// <summary>
		/// Same pattern as the other setters, with a single boolean argument under the (Z)
		/// signature. The matching getter on the properties type is named getDeferCA, not after
		/// this setter.
		/// </summary>
		public unsafe global::Twilio.Conversations.IConversationsClientPropertiesBuilder? SetDeferCertificateTrustToPlatform (bool p0)
		{
			if (id_setDeferCertificateTrustToPlatform_Z == IntPtr.Zero)
				id_setDeferCertificateTrustToPlatform_Z = JNIEnv.GetMethodID (class_ref, "setDeferCertificateTrustToPlatform", "(Z)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientPropertiesBuilder> (JNIEnv.CallObjectMethod (Handle, id_setDeferCertificateTrustToPlatform_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Callback cache for Java-to-managed setRegion calls.
		/// </summary>
		static Delegate? cb_setRegion_Ljava_lang_String_;
		IntPtr id_setRegion_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRegion_Ljava_lang_String_Handler ()
		{
			if (cb_setRegion_Ljava_lang_String_ == null)
				cb_setRegion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetRegion_Ljava_lang_String_);
			return cb_setRegion_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming Java string to a managed string without taking ownership, because
		/// Java still owns native_p0.
		/// </summary>
		static IntPtr n_SetRegion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((global::Twilio.Conversations.IConversationsClientPropertiesBuilder) __this).SetRegion (p0));
		}

		/// <summary>
		/// Unlike the primitive setters, this one has to create a Java string from p0 before the
		/// call.
		/// </summary>
		public unsafe global::Twilio.Conversations.IConversationsClientPropertiesBuilder? SetRegion (string? p0)
		{
			if (id_setRegion_Ljava_lang_String_ == IntPtr.Zero)
				id_setRegion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRegion", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;");
			// NewString makes a local reference that the method owns, so it must be freed once the
			// Java call no longer needs it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The result is kept in __ret so the string's local reference can be deleted before
			// returning. Local references are limited per JNI frame, so this stops them piling up
			// when setters are chained.
			var __ret = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientPropertiesBuilder> (JNIEnv.CallObjectMethod (Handle, id_setRegion_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Callback cache for Java-to-managed setUseProxy calls.
		/// </summary>
		static Delegate? cb_setUseProxy_Z;
		IntPtr id_setUseProxy_Z;
#pragma warning disable 0169
		static Delegate GetSetUseProxy_ZHandler ()
		{
			if (cb_setUseProxy_Z == null)
				cb_setUseProxy_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetUseProxy_Z);
			return cb_setUseProxy_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to the managed builder and returns its result to Java as a local
		/// handle.
		/// </summary>
		static IntPtr n_SetUseProxy_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (((global::Twilio.Conversations.IConversationsClientPropertiesBuilder) __this).SetUseProxy (p0));
		}

		/// <summary>
		/// Same pattern as the certificate-trust setter. The property object reports this flag back
		/// through isUseProxy.
		/// </summary>
		public unsafe global::Twilio.Conversations.IConversationsClientPropertiesBuilder? SetUseProxy (bool p0)
		{
			if (id_setUseProxy_Z == IntPtr.Zero)
				id_setUseProxy_Z = JNIEnv.GetMethodID (class_ref, "setUseProxy", "(Z)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientPropertiesBuilder> (JNIEnv.CallObjectMethod (Handle, id_setUseProxy_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

	/// <summary>
	/// Wraps a Java properties object, the product of the builder, and exposes read-only accessors
	/// over its getters. Its setup, type check and disposal work the same way as in the builder
	/// invoker above.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient$Properties", DoNotGenerateAcw=true)]
	internal class IConversationsClientPropertiesInvoker : global::Java.Lang.Object, IConversationsClientProperties {
		/// <summary>
		/// Returns the handle typed as the properties interface, honoring the given transfer mode.
		/// </summary>
		public static new IConversationsClientProperties? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IConversationsClientProperties> (handle, transfer);
		}

		/// <summary>
		/// Interface class handle, used only by Validate; calls go through class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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

		/// <summary>
		/// Global reference to the object's runtime class; it lives from the constructor until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Peer members for the properties interface, shared by all instances.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$Properties", typeof (IConversationsClientPropertiesInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Rejects a handle whose object is not a ConversationsClient.Properties before the base
		/// stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.ConversationsClient.Properties"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference once, clears it, then lets the base release the object
		/// handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the runtime class reference to a global one, for the same reason as in the
		/// builder invoker.
		/// </summary>
		public IConversationsClientPropertiesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	/// <summary>
	/// Cached callback used when Java reads getCommandTimeout from a managed implementation.
	/// </summary>
	static Delegate? cb_getCommandTimeout;
	IntPtr id_getCommandTimeout;
#pragma warning disable 0169
	static Delegate GetGetCommandTimeoutHandler ()
	{
		if (cb_getCommandTimeout == null)
			cb_getCommandTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCommandTimeout);
		return cb_getCommandTimeout;
	}

	/// <summary>
	/// Returns the managed implementation's timeout unchanged as a Java int.
	/// </summary>
	static int n_GetCommandTimeout (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return ((global::Twilio.Conversations.IConversationsClientProperties) __this).CommandTimeout;
	}

	/// <summary>
	/// Read-only; the value can only be set through the builder's SetCommandTimeout.
	/// </summary>
	public int CommandTimeout {
		get {
			if (id_getCommandTimeout == IntPtr.Zero)
				id_getCommandTimeout = JNIEnv.GetMethodID (class_ref, "getCommandTimeout", "()I");
			return JNIEnv.CallIntMethod (Handle, id_getCommandTimeout);
		}
	}

	/// <summary>
	/// Cached callback for Java reads of getDeferCA.
	/// </summary>
	static Delegate? cb_getDeferCA;
	IntPtr id_getDeferCA;
#pragma warning disable 0169
	static Delegate GetGetDeferCAHandler ()
	{
		if (cb_getDeferCA == null)
			cb_getDeferCA = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetDeferCA);
		return cb_getDeferCA;
	}

	/// <summary>
	/// Passes the managed implementation's flag back to Java as a boolean.
	/// </summary>
	static bool n_GetDeferCA (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return ((global::Twilio.Conversations.IConversationsClientProperties) __this).DeferCA;
	}

	/// <summary>
	/// Reads getDeferCA on the wrapped object. This is the value the builder sets through
	/// SetDeferCertificateTrustToPlatform.
	/// </summary>
	public bool DeferCA {
		get {
			if (id_getDeferCA == IntPtr.Zero)
				id_getDeferCA = JNIEnv.GetMethodID (class_ref, "getDeferCA", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_getDeferCA);
		}
	}

	/// <summary>
	/// Cached callback for Java reads of isUseProxy.
	/// </summary>
	static Delegate? cb_isUseProxy;
	IntPtr id_isUseProxy;
#pragma warning disable 0169
	static Delegate GetIsUseProxyHandler ()
	{
		if (cb_isUseProxy == null)
			cb_isUseProxy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUseProxy);
		return cb_isUseProxy;
	}

	/// <summary>
	/// Returns the managed implementation's proxy flag to Java.
	/// </summary>
	static bool n_IsUseProxy (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return ((global::Twilio.Conversations.IConversationsClientProperties) __this).IsUseProxy;
	}

	/// <summary>
	/// Java uses the is-prefix for this boolean getter, which is why the method name looked up
	/// differs from the get-prefix used elsewhere.
	/// </summary>
	public bool IsUseProxy {
		get {
			if (id_isUseProxy == IntPtr.Zero)
				id_isUseProxy = JNIEnv.GetMethodID (class_ref, "isUseProxy", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_isUseProxy);
		}
	}

	/// <summary>
	/// Cached callback for Java reads of getRegion.
	/// </summary>
	static Delegate? cb_getRegion;
	IntPtr id_getRegion;
#pragma warning disable 0169
	static Delegate GetGetRegionHandler ()
	{
		if (cb_getRegion == null)
			cb_getRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegion);
		return cb_getRegion;
	}

	/// <summary>
	/// Java expects an object result here, so the managed string is turned into a new Java string
	/// whose local reference is handed to the caller.
	/// </summary>
	static IntPtr n_GetRegion (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Java.Lang.IObject> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (((global::Twilio.Conversations.IConversationsClientProperties) __this).Region);
	}

	/// <summary>
	/// Read-only view of the region passed to the builder's SetRegion.
	/// </summary>
	public string? Region {
		get {
			if (id_getRegion == IntPtr.Zero)
				id_getRegion = JNIEnv.GetMethodID (class_ref, "getRegion", "()Ljava/lang/String;");
			// GetString with TransferLocalRef converts the returned Java string and frees its
			// local reference. A null string from Java comes back as null.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getRegion), JniHandleOwnership.TransferLocalRef);
		}
	}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.Properties']"
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient$Properties", DoNotGenerateAcw=true)]
	public abstract class ConversationsClientProperties : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.Properties']/field[@name='DEFAULT_COMMAND_TIMEOUT']"
		[global::Android.Runtime.Register ("DEFAULT_COMMAND_TIMEOUT")]
		public const int DefaultCommandTimeout = (int) 90000;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.Properties']/field[@name='MIN_COMMAND_TIMEOUT']"
		[global::Android.Runtime.Register ("MIN_COMMAND_TIMEOUT")]
		public const int MinCommandTimeout = (int) 10000;

		/// <summary>
		/// An internal constructor on an abstract class means no code outside this assembly can
		/// derive from or create it; the type serves only to hold the constants above.
		/// </summary>
		internal ConversationsClientProperties ()
		{
		}
	}


	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']"
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient$LogLevel", DoNotGenerateAcw=true)]
	public sealed class ConversationsClientLogLevel : global::Java.Lang.Enum {
		/// <summary>
		/// Static cache of the ASSERT field ID; the other constants below each have one of these as
		/// well, and zero means not yet looked up.
		/// </summary>
		static IntPtr ASSERT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/field[@name='ASSERT']"
		[global::Android.Runtime.Register ("ASSERT")]
		public static global::Twilio.Conversations.ConversationsClientLogLevel Assert {
			// Looks up the static field once, then reads it on every call. Each read asks
			// GetObject for the managed wrapper of the enum constant. The null-forgiving mark
			// assumes the Java field is never null.
			get {
				if (ASSERT_jfieldId == IntPtr.Zero)
					ASSERT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ASSERT", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (JNIEnv.GetStaticObjectField (class_ref, ASSERT_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID cache for DEBUG.
		/// </summary>
		static IntPtr DEBUG_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public static global::Twilio.Conversations.ConversationsClientLogLevel Debug {
			// Same lookup-then-read pattern as Assert, for DEBUG.
			get {
				if (DEBUG_jfieldId == IntPtr.Zero)
					DEBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (JNIEnv.GetStaticObjectField (class_ref, DEBUG_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID cache for ERROR.
		/// </summary>
		static IntPtr ERROR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/field[@name='ERROR']"
		[global::Android.Runtime.Register ("ERROR")]
		public static global::Twilio.Conversations.ConversationsClientLogLevel Error {
			// Reads the ERROR constant through the cached static field ID.
			get {
				if (ERROR_jfieldId == IntPtr.Zero)
					ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (JNIEnv.GetStaticObjectField (class_ref, ERROR_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID cache for INFO.
		/// </summary>
		static IntPtr INFO_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/field[@name='INFO']"
		[global::Android.Runtime.Register ("INFO")]
		public static global::Twilio.Conversations.ConversationsClientLogLevel Info {
			// Reads the INFO constant through the cached static field ID.
			get {
				if (INFO_jfieldId == IntPtr.Zero)
					INFO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INFO", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (JNIEnv.GetStaticObjectField (class_ref, INFO_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID cache for SILENT.
		/// </summary>
		static IntPtr SILENT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/field[@name='SILENT']"
		[global::Android.Runtime.Register ("SILENT")]
		public static global::Twilio.Conversations.ConversationsClientLogLevel Silent {
			// Reads the SILENT constant through the cached static field ID.
			get {
				if (SILENT_jfieldId == IntPtr.Zero)
					SILENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SILENT", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (JNIEnv.GetStaticObjectField (class_ref, SILENT_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID cache for VERBOSE.
		/// </summary>
		static IntPtr VERBOSE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/field[@name='VERBOSE']"
		[global::Android.Runtime.Register ("VERBOSE")]
		public static global::Twilio.Conversations.ConversationsClientLogLevel Verbose {
			// Reads the VERBOSE constant through the cached static field ID.
			get {
				if (VERBOSE_jfieldId == IntPtr.Zero)
					VERBOSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERBOSE", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (JNIEnv.GetStaticObjectField (class_ref, VERBOSE_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Field ID cache for WARN.
		/// </summary>
		static IntPtr WARN_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/field[@name='WARN']"
		[global::Android.Runtime.Register ("WARN")]
		public static global::Twilio.Conversations.ConversationsClientLogLevel Warn {
			// Reads the WARN constant through the cached static field ID.
			get {
				if (WARN_jfieldId == IntPtr.Zero)
					WARN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WARN", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (JNIEnv.GetStaticObjectField (class_ref, WARN_jfieldId), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Unlike the invokers, the enum uses its own class handle from _members, because static
		/// fields and methods belong to the declaring class, not to an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Instances are only made around existing Java references, so the constants exist only as
		/// Java creates them.
		/// </summary>
		internal ConversationsClientLogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Shared peer members for the enum. The static method calls and Value resolve their JNI
		/// members through it by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$LogLevel", typeof (ConversationsClientLogLevel));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/method[@name='getValue' and count(parameter)=0]"
		public unsafe int Value {
			// Binds this getter to the Java method getValue, which returns an int.
			[global::Android.Runtime.Register ("getValue", "()I", "")]
			get {
				// The member key is the Java method name, a dot, then its JNI signature. This form
				// is also used by FromInt, ValueOf and Values.
				const string __id = "getValue.()I";
				// Invoked as an abstract method, so it is dispatched on the actual Java object
				// rather than bound to one class.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/conversations/ConversationsClient$LogLevel;", "")]
		public static unsafe global::Twilio.Conversations.ConversationsClientLogLevel FromInt (int value)
		{
			// Key for the static fromInt method, which takes an int and returns a LogLevel.
			const string __id = "fromInt.(I)Lcom/twilio/conversations/ConversationsClient$LogLevel;";
			// The finally block is empty because an int argument holds no JNI reference that needs
			// freeing.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned constant and takes over its local reference. The
				// null-forgiving mark assumes Java always returns a constant; what fromInt does
				// with an unknown int is decided on the Java side.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$LogLevel;", "")]
		public static unsafe global::Twilio.Conversations.ConversationsClientLogLevel? ValueOf (string? name)
		{
			// Key for Java's valueOf, which looks up a constant by its name.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$LogLevel;";
			// The name must become a Java string first, and this method owns that local reference.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A null Java result is returned as null, matching the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientLogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally, so the string's local reference is released even if the Java
				// call throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.LogLevel']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/twilio/conversations/ConversationsClient$LogLevel;", "")]
		public static unsafe global::Twilio.Conversations.ConversationsClientLogLevel[] Values ()
		{
			// Key for the static values method, which returns an array of every constant.
			const string __id = "values.()[Lcom/twilio/conversations/ConversationsClient$LogLevel;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the Java array into a managed array of wrappers and takes
				// ownership of the returned local reference.
				return (global::Twilio.Conversations.ConversationsClientLogLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.ConversationsClientLogLevel));
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.Properties']"
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient$Properties", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ConversationsClientProperties' type. This type will be removed in a future release.", true)]
	public abstract class ConversationsClientPropertiesConsts : global::Twilio.Conversations.ConversationsClientProperties {

		/// <summary>
		/// The private constructor blocks any instance or subclass. Because the Obsolete attribute
		/// is marked as an error, any code that names this type fails to compile, which points
		/// callers to ConversationsClientProperties.
		/// </summary>
		ConversationsClientPropertiesConsts ()
		{
		}
	}
}
