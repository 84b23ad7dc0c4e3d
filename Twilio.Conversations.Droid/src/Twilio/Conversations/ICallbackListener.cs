/*
 * Binds the generic Java interface com/twilio/conversations/CallbackListener, which reports a
 * result through onSuccess or a failure through onError, in both directions. ICallbackListener is
 * what managed code implements or calls: OnError has a default body that forwards to Java, while
 * OnSuccess must be supplied. ICallbackListenerInvoker wraps a Java-side implementation, checks
 * the handle, holds a global reference to the object's runtime class, and calls onSuccess through
 * a cached method id. The static n_ methods run the reverse path, turning handles from Java into
 * managed objects before calling the managed methods.
 */
using Android.Runtime;
using Com.Twilio.Util;
using Java.Interop;
using Java.Lang;
using System;

namespace Twilio.Conversations {
	/// <summary>
	/// The third argument names the invoker type used when a Java object of this interface reaches
	/// managed code without a managed peer; T is recorded only as metadata, so OnSuccess takes a
	/// plain Java.Lang.Object.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/conversations/CallbackListener", "", "Twilio.Conversations.ICallbackListenerInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {
	"T"
	})]
	public interface ICallbackListener : IJavaObject {
		// Peer table flagged as an interface; the default OnError body invokes through it.
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/CallbackListener", typeof (ICallbackListener), isInterface: true);

		private static Delegate cb_onError_Lcom_twilio_util_ErrorInfo_;
		// The connector for onSuccess points at ICallbackListenerInvoker, where its delegate
		// factory lives, while the connector for onError points at this interface.
		[Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler:Twilio.Conversations.ICallbackListenerInvoker, Twilio.Conversations.Droid")]
		void OnSuccess (Java.Lang.Object p0);
		private static Delegate GetOnError_Lcom_twilio_util_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_util_ErrorInfo_ is null)
				cb_onError_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_util_ErrorInfo_);
			return cb_onError_Lcom_twilio_util_ErrorInfo_;
		}

		// Java-to-managed path for onError, reached through the handler factory above.
		private static void n_OnError_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo)
		{
			global::Twilio.Conversations.ICallbackListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the handle belongs to the JNI call frame; a null handle yields
			// a null errorInfo despite the ! operator.
			global::Com.Twilio.Util.ErrorInfo? errorInfo = global::Java.Lang.Object.GetObject<global::Com.Twilio.Util.ErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (errorInfo);
		}

		// Default body for implementors that do not override OnError: it calls onError on the Java
		// object and sends a null errorInfo as a null handle.
		[Register ("onError", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnError_Lcom_twilio_util_ErrorInfo_Handler:Twilio.Conversations.ICallbackListener, Twilio.Conversations.Droid")]
		unsafe void OnError (global::Com.Twilio.Util.ErrorInfo? errorInfo)
		{
			const string __id = "onError.(Lcom/twilio/util/ErrorInfo;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorInfo).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive stops the errorInfo wrapper from being collected, and its handle
				// released, before the Java call has finished.
				global::System.GC.KeepAlive (errorInfo);
			}
		}
	}

	/// <summary>
	/// Managed wrapper for a Java object that implements CallbackListener but has no managed peer
	/// of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/conversations/CallbackListener", DoNotGenerateAcw = true)]
	internal class ICallbackListenerInvoker : global::Java.Lang.Object, ICallbackListener {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/CallbackListener", typeof (ICallbackListenerInvoker));

		static IntPtr java_class_ref {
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
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's actual class, owned by this instance; method
		/// ids are looked up on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides Java.Lang.Object.GetObject so the result is typed as the interface.
		/// </summary>
		public static new global::Twilio.Conversations.ICallbackListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Twilio.Conversations.ICallbackListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle, so an object of the wrong class fails
		/// with InvalidCastException naming its Java class instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.twilio.conversations.CallbackListener'.");
			return handle;
		}

		public ICallbackListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference; it is promoted to a global one so it
			// outlives the current JNI frame, and then the local one is dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after the delete makes a second Dispose skip the release instead
			// of freeing the global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		private static Delegate cb_onSuccess_Ljava_lang_Object_;
		/// <summary>
		/// Kept per instance because it is looked up on each object's own class; filled in on the
		/// first OnSuccess call.
		/// </summary>
		private IntPtr id_onSuccess_Ljava_lang_Object_;
		private static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
		{
			if (cb_onSuccess_Ljava_lang_Object_ is null)
				cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_lang_Object_);
			return cb_onSuccess_Ljava_lang_Object_;
		}

		/// <summary>
		/// Java-to-managed path for onSuccess; the result p0 may be null and is passed on
		/// unchanged.
		/// </summary>
		private static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.ICallbackListener __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSuccess (p0);
		}

		public unsafe void OnSuccess (global::Java.Lang.Object? p0)
		{
			if (id_onSuccess_Ljava_lang_Object_ == IntPtr.Zero)
				id_onSuccess_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onSuccess", "(Ljava/lang/Object;)V");
			// ToLocalJniHandle makes a local reference to p0's Java object for the call, and it is
			// deleted once CallVoidMethod returns.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_onSuccess_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
