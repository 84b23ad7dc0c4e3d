/*
 * Exposes a Java listener class to .NET so calls can go both ways through JNI. The public virtual
 * OnError and OnSuccess methods turn their managed arguments into JNI handles and call the Java
 * methods on the wrapped object. The static n_ methods are entry points that Java calls back into:
 * each finds the managed wrapper for the Java object and calls the virtual method, so a managed
 * override receives the event. The Get…Handler methods build those entry-point delegates on first
 * request and keep them in static fields. All method lookups and the class handle come from the
 * single _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Conversations.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.conversations.internal']/class[@name='CallbackListenerForwarder']"
	[global::Android.Runtime.Register ("com/twilio/conversations/internal/CallbackListenerForwarder", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public class CallbackListenerForwarder : global::Java.Lang.Object, global::Twilio.Conversations.ICallbackListener {

		// Returns the JNI class handle held by _members, the same value ThresholdClass returns.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
		// over the incoming reference or leaves it with the caller.
		protected CallbackListenerForwarder (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations.internal']/class[@name='CallbackListenerForwarder']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.twilio.util.ErrorInfo']]"
		[global::Android.Runtime.Register ("onError", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnError_Lcom_twilio_util_ErrorInfo_Handler")]
		public virtual unsafe void OnError (global::Com.Twilio.Util.ErrorInfo? error)
		{
			// The key is the Java method name joined to its JNI signature (one ErrorInfo argument,
			// void return), which _members uses to find the method ID.
			const string __id = "onError.(Lcom/twilio/util/ErrorInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error is sent as IntPtr.Zero, so Java receives null; otherwise the
				// wrapper's existing handle is passed and no new reference is created.
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps error reachable until the Java call returns, so its handle cannot be
				// collected while Java is still using it.
				global::System.GC.KeepAlive (error);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations.internal']/class[@name='CallbackListenerForwarder']/method[@name='onSuccess' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
		public virtual unsafe void OnSuccess (global::Java.Lang.Object? value)
		{
			const string __id = "onSuccess.(Ljava/lang/Object;)V";
			// The value is typed as a general Java.Lang.Object, so a fresh local reference is made
			// here; the finally block deletes it so repeated calls do not pile up local
			// references.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (value);
			}
		}

		static Delegate? cb_onError_Lcom_twilio_util_ErrorInfo_;
		// The Register attribute on OnError names this method, and the runtime calls it to get the
		// native entry point when a managed subclass overrides OnError.
		static Delegate GetOnError_Lcom_twilio_util_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_util_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_util_ErrorInfo_);
			return cb_onError_Lcom_twilio_util_ErrorInfo_;
		}

		// Java calls this entry point; DoNotTransfer is used because both references still belong
		// to the Java caller, and the virtual call then reaches any managed override.
		static void n_OnError_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			CallbackListenerForwarder __this = global::Java.Lang.Object.GetObject<CallbackListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Twilio.Util.ErrorInfo? error = global::Java.Lang.Object.GetObject<global::Com.Twilio.Util.ErrorInfo> (native_error, JniHandleOwnership.DoNotTransfer);
			__this.OnError (error);
		}

		static Delegate? cb_onSuccess_Ljava_lang_Object_;
		static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ == null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}

		// Mirrors the onError entry point for onSuccess, mapping the raw argument handle to a
		// managed Java.Lang.Object before the virtual call.
		static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			CallbackListenerForwarder __this = global::Java.Lang.Object.GetObject<CallbackListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (value);
		}

		// Binds the Java class name to this managed type; every method ID, the class handle and
		// ManagedPeerType are taken from this one instance.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/internal/CallbackListenerForwarder", typeof (CallbackListenerForwarder));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this type's member table so its lookups use this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the Java.Lang.Object base this binding's Java class handle and, below, its
			// managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
