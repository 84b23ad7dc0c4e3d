/*
 * Exposes the Java class com.quavivo.aar.PASystem to managed code through JNI: every member here
 * forwards to the Java implementation and does no work of its own. All lookups go through the
 * shared _members table, keyed by "name.signature" strings; instance methods dispatch on the
 * wrapped Java object and static ones on the Java class. Each overridable instance method comes as
 * a set: a cached delegate field, a getter that builds it, an n_ callback Java enters when a
 * managed subclass overrides the method, and the public virtual wrapper. Wrappers turn managed
 * arguments into JNI handles, free the local references they create in finally blocks, and wrap
 * each returned reference in a managed object that takes ownership of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Quavivo.Aar
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']"
	[global::Android.Runtime.Register("com/quavivo/aar/PASystem", DoNotGenerateAcw = true)]
	public class PASystem : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/field[@name='QUAVIVO_DEEPLINK_TOKEN']"
		[Register ("QUAVIVO_DEEPLINK_TOKEN")]
		public const string QuavivoDeeplinkToken = "dlink";

		/// <summary>
		/// Per-type JNI member table for the Java class named in the Register attribute; every
		/// constructor, method and property below resolves its Java member through it, caching
		/// lookups by the "name.signature" string, so any signature string edited here must match
		/// the Java method exactly or the lookup fails when the call is made.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/quavivo/aar/PASystem", typeof (PASystem));

		internal static IntPtr class_ref {
			// Raw JNI class handle, read from the same table rather than looked up again.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the shared table to the Java.Lang.Object base so members resolve against
			// PASystem rather than a base Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Threshold values tell the runtime which Java class and managed type mark this
			// binding, so it can tell a call on PASystem itself from a call on a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected PASystem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/constructor[@name='PASystem' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PASystem () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the no-argument Java constructor; both creation calls below use it
			// as their key.
			const string __id = "()V";

			// A non-zero handle means a Java object is already bound, as when the runtime is
			// building the managed peer for a Java-created instance; creating another here would
			// leave two Java objects for one managed one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// GetType() rather than typeof(PASystem), so a managed subclass gets its own Java
				// peer class instead of a plain PASystem; no arguments are passed for this
				// signature.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle is bound before construction finishes, so callbacks made during the
				// Java constructor find this managed object; TransferLocalRef makes this object
				// own the new reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the creation begun above; both calls must use the same signature and
				// argument block.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/constructor[@name='PASystem' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register (".ctor", "(Z)V", "")]
		public unsafe PASystem (bool startThread) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the constructor taking one Java boolean.
			const string __id = "(Z)V";

			// Same early return as the no-argument constructor: an already bound handle means
			// nothing is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The argument block is stack-allocated and lives only for this call, so it must
				// be filled before StartCreateInstance and passed unchanged to
				// FinishCreateInstance.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// startThread is marshalled as a JNI boolean, matching the "Z" in the signature.
				__args [0] = new JniArgumentValue (startThread);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate the runtime registers as the native body of hasQuavivoUrlIgnoreParam for
		/// managed subclasses; the static field keeps it reachable so Java never calls into a
		/// collected delegate.
		/// </summary>
		static Delegate cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_;
		/// <summary>
		/// The runtime finds this getter by the name given in the Register attribute on
		/// HasQuavivoUrlIgnoreParam, so renaming one without the other breaks registration.
		/// </summary>
		static Delegate GetHasQuavivoUrlIgnoreParam_Ljava_lang_String_Handler ()
		{
			// Built on first request only; JNINativeWrapper wraps the callback so a managed
			// exception is passed on to Java instead of crossing the native boundary.
			if (cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_ == null)
				cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_HasQuavivoUrlIgnoreParam_Ljava_lang_String_));
			return cb_hasQuavivoUrlIgnoreParam_Ljava_lang_String_;
		}

		/// <summary>
		/// Entered from Java when hasQuavivoUrlIgnoreParam runs on an object whose managed type
		/// overrides the method.
		/// </summary>
		static IntPtr n_HasQuavivoUrlIgnoreParam_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			// DoNotTransfer because the object reference belongs to the calling JNI frame, not to
			// the managed wrapper.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null string arrives here as a null managed string.
			var url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			// The virtual call runs the managed override; its Java.Lang.Boolean result is turned
			// into a fresh local reference for Java, and a null result becomes a zero handle,
			// which Java sees as null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.HasQuavivoUrlIgnoreParam (url));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='hasQuavivoUrlIgnoreParam' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hasQuavivoUrlIgnoreParam", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetHasQuavivoUrlIgnoreParam_Ljava_lang_String_Handler")]
		public unsafe virtual global::Java.Lang.Boolean HasQuavivoUrlIgnoreParam (string url)
		{
			// A null url becomes a zero handle, which Java receives as null.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// InvokeVirtual dispatches virtually for a plain PASystem but non-virtually to the
				// Java body for a managed subclass, so an override that calls base does not loop
				// back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("hasQuavivoUrlIgnoreParam.(Ljava/lang/String;)Ljava/lang/Boolean;", this, __args);
				// The result is a boxed Java Boolean, so it can be null as well as true or false;
				// the wrapper takes ownership of the returned reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally so the local reference is released even when the Java method
				// throws; leaked local references count against the thread's JNI reference limit.
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// Cached delegate for the inNavigationActionList callback, following the same pattern as
		/// the hasQuavivoUrlIgnoreParam set.
		/// </summary>
		static Delegate cb_inNavigationActionList_Ljava_lang_String_;
		static Delegate GetInNavigationActionList_Ljava_lang_String_Handler ()
		{
			// Created once and reused for every later registration request.
			if (cb_inNavigationActionList_Ljava_lang_String_ == null)
				cb_inNavigationActionList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_InNavigationActionList_Ljava_lang_String_));
			return cb_inNavigationActionList_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for managed overrides of inNavigationActionList.
		/// </summary>
		static IntPtr n_InNavigationActionList_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_navigationActionUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var navigationActionUrl = JNIEnv.GetString (native_navigationActionUrl, JniHandleOwnership.DoNotTransfer);
			// A null Boolean from the override reaches Java as null, not false.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InNavigationActionList (navigationActionUrl));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inNavigationActionList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("inNavigationActionList", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInNavigationActionList_Ljava_lang_String_Handler")]
		public unsafe virtual global::Java.Lang.Boolean InNavigationActionList (string navigationActionUrl)
		{
			// Same conversion rules as HasQuavivoUrlIgnoreParam: a null argument passes Java null
			// and the returned Boolean may be null.
			IntPtr native_navigationActionUrl = JNIEnv.NewString (navigationActionUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_navigationActionUrl);
				// The method key includes the full signature, so it must be updated if the Java
				// parameter or return type changes.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("inNavigationActionList.(Ljava/lang/String;)Ljava/lang/Boolean;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the string reference created above whatever the outcome of the call.
				JNIEnv.DeleteLocalRef (native_navigationActionUrl);
			}
		}

		/// <summary>
		/// Cached delegate for inNavigationActionList_ORG, a separate Java method with the same
		/// signature as inNavigationActionList.
		/// </summary>
		static Delegate cb_inNavigationActionList_ORG_Ljava_lang_String_;
		static Delegate GetInNavigationActionList_ORG_Ljava_lang_String_Handler ()
		{
			// Lazily built, like the other callback delegates.
			if (cb_inNavigationActionList_ORG_Ljava_lang_String_ == null)
				cb_inNavigationActionList_ORG_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_InNavigationActionList_ORG_Ljava_lang_String_));
			return cb_inNavigationActionList_ORG_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for managed overrides of inNavigationActionList_ORG.
		/// </summary>
		static IntPtr n_InNavigationActionList_ORG_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_navigationActionUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var navigationActionUrl = JNIEnv.GetString (native_navigationActionUrl, JniHandleOwnership.DoNotTransfer);
			// Calls InNavigationActionList_ORG, not InNavigationActionList, so the two Java
			// methods can be overridden independently.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InNavigationActionList_ORG (navigationActionUrl));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inNavigationActionList_ORG' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("inNavigationActionList_ORG", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInNavigationActionList_ORG_Ljava_lang_String_Handler")]
		public unsafe virtual global::Java.Lang.Boolean InNavigationActionList_ORG (string navigationActionUrl)
		{
			// Converts the argument exactly as the other URL-check wrappers do.
			IntPtr native_navigationActionUrl = JNIEnv.NewString (navigationActionUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_navigationActionUrl);
				// Each method key names a different Java method; copying a wrapper without
				// changing this string would call the wrong one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("inNavigationActionList_ORG.(Ljava/lang/String;)Ljava/lang/Boolean;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in finally, as in the other wrappers.
				JNIEnv.DeleteLocalRef (native_navigationActionUrl);
			}
		}

		/// <summary>
		/// Cached delegate for the inOutAppUrlsList callback.
		/// </summary>
		static Delegate cb_inOutAppUrlsList_Ljava_lang_String_;
		static Delegate GetInOutAppUrlsList_Ljava_lang_String_Handler ()
		{
			// Created on the first registration request only.
			if (cb_inOutAppUrlsList_Ljava_lang_String_ == null)
				cb_inOutAppUrlsList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_InOutAppUrlsList_Ljava_lang_String_));
			return cb_inOutAppUrlsList_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for managed overrides of inOutAppUrlsList.
		/// </summary>
		static IntPtr n_InOutAppUrlsList_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_OutAppUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var OutAppUrl = JNIEnv.GetString (native_OutAppUrl, JniHandleOwnership.DoNotTransfer);
			// Returns the override's Boolean as a new local reference, or zero for null.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InOutAppUrlsList (OutAppUrl));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inOutAppUrlsList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("inOutAppUrlsList", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInOutAppUrlsList_Ljava_lang_String_Handler")]
		public unsafe virtual global::Java.Lang.Boolean InOutAppUrlsList (string OutAppUrl)
		{
			// The parameter name OutAppUrl is kept as the binding generated it; a null value
			// passes Java null.
			IntPtr native_OutAppUrl = JNIEnv.NewString (OutAppUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_OutAppUrl);
				// Dispatch follows the same virtual or non-virtual rule as the other instance
				// wrappers.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("inOutAppUrlsList.(Ljava/lang/String;)Ljava/lang/Boolean;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in finally.
				JNIEnv.DeleteLocalRef (native_OutAppUrl);
			}
		}

		/// <summary>
		/// Cached delegate for the inRedirectAuthUrlsList callback.
		/// </summary>
		static Delegate cb_inRedirectAuthUrlsList_Ljava_lang_String_;
		static Delegate GetInRedirectAuthUrlsList_Ljava_lang_String_Handler ()
		{
			// Created on the first registration request only.
			if (cb_inRedirectAuthUrlsList_Ljava_lang_String_ == null)
				cb_inRedirectAuthUrlsList_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_InRedirectAuthUrlsList_Ljava_lang_String_));
			return cb_inRedirectAuthUrlsList_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for managed overrides of inRedirectAuthUrlsList.
		/// </summary>
		static IntPtr n_InRedirectAuthUrlsList_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_authUrl)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var authUrl = JNIEnv.GetString (native_authUrl, JniHandleOwnership.DoNotTransfer);
			// The override's result goes back as a local reference owned by the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.InRedirectAuthUrlsList (authUrl));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='inRedirectAuthUrlsList' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("inRedirectAuthUrlsList", "(Ljava/lang/String;)Ljava/lang/Boolean;", "GetInRedirectAuthUrlsList_Ljava_lang_String_Handler")]
		public unsafe virtual global::Java.Lang.Boolean InRedirectAuthUrlsList (string authUrl)
		{
			// Converted like every other string argument in this file.
			IntPtr native_authUrl = JNIEnv.NewString (authUrl);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_authUrl);
				// Returns a boxed Boolean that may be null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("inRedirectAuthUrlsList.(Ljava/lang/String;)Ljava/lang/Boolean;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released in finally.
				JNIEnv.DeleteLocalRef (native_authUrl);
			}
		}

		/// <summary>
		/// Cached delegate for initializeWorkerThreadRQ; it uses the void, no-argument callback
		/// shape.
		/// </summary>
		static Delegate cb_initializeWorkerThreadRQ;
		static Delegate GetInitializeWorkerThreadRQHandler ()
		{
			// Created on the first registration request only.
			if (cb_initializeWorkerThreadRQ == null)
				cb_initializeWorkerThreadRQ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_InitializeWorkerThreadRQ));
			return cb_initializeWorkerThreadRQ;
		}

		/// <summary>
		/// Java entry point for managed overrides; with no arguments and no result, only the object
		/// reference is converted.
		/// </summary>
		static void n_InitializeWorkerThreadRQ (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitializeWorkerThreadRQ ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='initializeWorkerThreadRQ' and count(parameter)=0]"
		[Register ("initializeWorkerThreadRQ", "()V", "GetInitializeWorkerThreadRQHandler")]
		public unsafe virtual void InitializeWorkerThreadRQ ()
		{
			// Key for the Java method taking no arguments and returning void.
			const string __id = "initializeWorkerThreadRQ.()V";
			try {
				// A null argument block is passed because the signature has no parameters; nothing
				// needs freeing afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for isValidJson; its delegate type returns a primitive boolean rather
		/// than an object handle.
		/// </summary>
		static Delegate cb_isValidJson_Ljava_lang_String_;
		static Delegate GetIsValidJson_Ljava_lang_String_Handler ()
		{
			// Created on the first registration request only.
			if (cb_isValidJson_Ljava_lang_String_ == null)
				cb_isValidJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_IsValidJson_Ljava_lang_String_));
			return cb_isValidJson_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns a plain bool to Java, so unlike the Boolean callbacks there is no reference to
		/// create and null cannot occur.
		/// </summary>
		static bool n_IsValidJson_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsValidJson (message);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='isValidJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isValidJson", "(Ljava/lang/String;)Z", "GetIsValidJson_Ljava_lang_String_Handler")]
		public unsafe virtual bool IsValidJson (string message)
		{
			// A null message passes Java null; what Java returns for it is decided by the Java
			// method.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				// InvokeVirtualBooleanMethod yields the primitive directly, so no returned
				// reference has to be wrapped or freed.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isValidJson.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Cached delegate for paConvertListToLowercase, whose argument and result are both Java
		/// ArrayLists.
		/// </summary>
		static Delegate cb_paConvertListToLowercase_Ljava_util_ArrayList_;
		static Delegate GetPaConvertListToLowercase_Ljava_util_ArrayList_Handler ()
		{
			// Created on the first registration request only.
			if (cb_paConvertListToLowercase_Ljava_util_ArrayList_ == null)
				cb_paConvertListToLowercase_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_PaConvertListToLowercase_Ljava_util_ArrayList_));
			return cb_paConvertListToLowercase_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Java entry point for managed overrides of paConvertListToLowercase.
		/// </summary>
		static IntPtr n_PaConvertListToLowercase_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_list)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the caller's Java list without taking ownership of its reference.
			var list = global::Android.Runtime.JavaList<string>.FromJniHandle (native_list, JniHandleOwnership.DoNotTransfer);
			// The override's IList result is turned into a Java list handle for the caller.
			IntPtr __ret = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.PaConvertListToLowercase (list));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='paConvertListToLowercase' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[Register ("paConvertListToLowercase", "(Ljava/util/ArrayList;)Ljava/util/ArrayList;", "GetPaConvertListToLowercase_Ljava_util_ArrayList_Handler")]
		public unsafe virtual global::System.Collections.Generic.IList<string> PaConvertListToLowercase (global::System.Collections.Generic.IList<string> list)
		{
			// JavaList turns the managed list into a Java list reference; a null list gives a zero
			// handle.
			IntPtr native_list = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_list);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("paConvertListToLowercase.(Ljava/util/ArrayList;)Ljava/util/ArrayList;", this, __args);
				// The returned ArrayList is wrapped as an IList<string> that owns the returned
				// reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
				// Keeps the managed list alive until the Java call has returned, so nothing behind
				// the handle is collected mid-call.
				GC.KeepAlive (list);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='parseUriQueryParams' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("parseUriQueryParams", "(Landroid/net/Uri;)Ljava/util/HashMap;", "")]
		public unsafe static global::System.Collections.Generic.IDictionary<string, string> ParseUriQueryParams (global::Android.Net.Uri linkUri)
		{
			// Static method with an empty connector in its Register attribute, so it cannot be
			// overridden from managed code; a null Uri passes as a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((linkUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkUri).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("parseUriQueryParams.(Landroid/net/Uri;)Ljava/util/HashMap;", __args);
				// The Java HashMap comes back wrapped as an IDictionary<string, string> that owns
				// the returned reference.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Uri wrapper, and so its handle, alive for the whole call.
				GC.KeepAlive (linkUri);
			}
		}

		/// <summary>
		/// Cached delegate for threadHandlerRQ; its delegate type takes no argument and returns an
		/// object handle.
		/// </summary>
		static Delegate cb_threadHandlerRQ;
		static Delegate GetThreadHandlerRQHandler ()
		{
			// Created on the first registration request only.
			if (cb_threadHandlerRQ == null)
				cb_threadHandlerRQ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ThreadHandlerRQ));
			return cb_threadHandlerRQ;
		}

		/// <summary>
		/// Java entry point for managed overrides of threadHandlerRQ.
		/// </summary>
		static IntPtr n_ThreadHandlerRQ (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Quavivo.Aar.PASystem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's Handler goes back as a new local reference, or zero if it returned
			// null.
			return JNIEnv.ToLocalJniHandle (__this.ThreadHandlerRQ ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='threadHandlerRQ' and count(parameter)=0]"
		[Register ("threadHandlerRQ", "()Landroid/os/Handler;", "GetThreadHandlerRQHandler")]
		public unsafe virtual global::Android.OS.Handler ThreadHandlerRQ ()
		{
			// Key for the no-argument Java method returning an android.os.Handler.
			const string __id = "threadHandlerRQ.()Landroid/os/Handler;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses a managed wrapper already registered for the returned Java
				// object, or builds a new one.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='dialCall' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.app.Activity']]"
		[Register ("dialCall", "(Ljava/lang/String;Landroid/app/Activity;)V", "")]
		public unsafe static void DialCall (string toCall, global::Android.App.Activity context)
		{
			// Only the string gets a new local reference; the Activity is passed by its existing
			// handle, so only toCall is freed below.
			IntPtr native_toCall = JNIEnv.NewString (toCall);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_toCall);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.StaticMethods.InvokeVoidMethod ("dialCall.(Ljava/lang/String;Landroid/app/Activity;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_toCall);
				// Keeps the Activity wrapper alive until the static call returns.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='formatPluginResultResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("formatPluginResultResponse", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string FormatPluginResultResponse (string result)
		{
			// A null result string passes Java null.
			IntPtr native_result = JNIEnv.NewString (result);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_result);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("formatPluginResultResponse.(Ljava/lang/String;)Ljava/lang/String;", __args);
				// GetString with TransferLocalRef reads the Java string and then releases the
				// returned reference, so no wrapper is kept.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_result);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getActivityFromWebview' and count(parameter)=1 and parameter[1][@type='android.webkit.WebView']]"
		[Register ("getActivityFromWebview", "(Landroid/webkit/WebView;)Landroid/app/Activity;", "")]
		public unsafe static global::Android.App.Activity GetActivityFromWebview (global::Android.Webkit.WebView quavivoWebview)
		{
			// Static lookup that passes the WebView by its existing handle, zero when null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((quavivoWebview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quavivoWebview).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getActivityFromWebview.(Landroid/webkit/WebView;)Landroid/app/Activity;", __args);
				// The returned Activity is wrapped, reusing an existing managed wrapper for that
				// Java object when one exists.
				return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (quavivoWebview);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getErrorMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getErrorMessage", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public unsafe static global::Org.Json.JSONObject GetErrorMessage (string message)
		{
			// Static helper; the message is converted to a Java string for the call only.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getErrorMessage.(Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				// The JSONObject result owns its returned reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='getStringFromJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("getStringFromJSONObject", "(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string GetStringFromJSONObject (global::Org.Json.JSONObject jsonObj, string key)
		{
			// The key is the only argument needing a new local reference; the JSONObject uses its
			// own handle.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((jsonObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObj).Handle);
				__args [1] = new JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getStringFromJSONObject.(Lorg/json/JSONObject;Ljava/lang/String;)Ljava/lang/String;", __args);
				// Returns a managed string, or null when Java returns null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (jsonObj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='addKeyValueInfo' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Object']]"
		[Register ("addKeyValueInfo", "(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/Object;)Lorg/json/JSONObject;", "")]
		public unsafe static global::Org.Json.JSONObject AddKeyValueInfo (global::Org.Json.JSONObject jsonObj, string key, global::Java.Lang.Object value)
		{
			// This overload takes any Java object as the value; the C# compiler picks it only when
			// the value's static type is not string, e.g. a Java.Lang.String typed as
			// Java.Lang.Object lands here.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((jsonObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObj).Handle);
				__args [1] = new JniArgumentValue (native_key);
				// A null value is passed as a zero handle, so Java receives null.
				__args [2] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("addKeyValueInfo.(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/Object;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (jsonObj);
				// Both wrapped arguments are kept alive; only the key string was created here and
				// freed.
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='addKeyValueInfo' and count(parameter)=3 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("addKeyValueInfo", "(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public unsafe static global::Org.Json.JSONObject AddKeyValueInfo (global::Org.Json.JSONObject jsonObj, string key, string value)
		{
			// String overload, chosen for a call such as AddKeyValueInfo(obj, "k", "v"); both
			// strings get new local references.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((jsonObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObj).Handle);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (native_value);
				// The signature string selects the Java overload with a String value, distinct
				// from the Object one above.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("addKeyValueInfo.(Lorg/json/JSONObject;Ljava/lang/String;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
				// Frees both created strings; the JSONObject wrapper is only kept alive.
				GC.KeepAlive (jsonObj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='paGetJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("paGetJSONObject", "(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public unsafe static global::Org.Json.JSONObject PaGetJSONObject (global::Org.Json.JSONObject jsonObj, string key)
		{
			// Static helper taking a JSONObject and key, marshalled like GetStringFromJSONObject.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((jsonObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObj).Handle);
				__args [1] = new JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("paGetJSONObject.(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				// Returns a wrapper for the Java JSONObject result, or null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (jsonObj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='removeValueForKey' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("removeValueForKey", "(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public unsafe static global::Org.Json.JSONObject RemoveValueForKey (global::Org.Json.JSONObject jsonObj, string key)
		{
			// Static helper with the same argument marshalling as PaGetJSONObject.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((jsonObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObj).Handle);
				__args [1] = new JniArgumentValue (native_key);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("removeValueForKey.(Lorg/json/JSONObject;Ljava/lang/String;)Lorg/json/JSONObject;", __args);
				// The result is whatever JSONObject the Java method returns, wrapped and owned by
				// the caller.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (jsonObj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='paLog' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("paLog", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe static void PaLog (string tag, string message)
		{
			// Both strings get their own local references, and both are freed in the finally
			// block.
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				// No result is returned, so nothing needs wrapping.
				_members.StaticMethods.InvokeVoidMethod ("paLog.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quavivo.aar']/class[@name='PASystem']/method[@name='isDebugMode' and count(parameter)=0]"
		public unsafe static bool IsDebugMode {
			[Register ("isDebugMode", "()Z", "")]
			get {
				// Key for the static Java method behind the property.
				const string __id = "isDebugMode.()Z";
				try {
					// Nothing is cached, so every read of IsDebugMode makes a fresh JNI call.
					var __rm =  _members.StaticMethods.InvokeBooleanMethod (__id, null);
					return __rm;
				} finally {
				}
			}
		}
	}
}
