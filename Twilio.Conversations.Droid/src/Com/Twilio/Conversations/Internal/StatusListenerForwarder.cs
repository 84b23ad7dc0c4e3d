/*
 * Binds the Java class StatusListenerForwarder to a managed peer so that calls can go both ways.
 * Managed OnError and OnSuccess calls invoke the Java methods through JNI. Java calls to those
 * methods land in the static n_ callbacks, which look up the managed peer and call its virtual
 * methods. The handler getters named in the Register attributes build each callback delegate once
 * and then reuse it, and every lookup goes through the one _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Twilio.Conversations.Internal
{
	[global::Android.Runtime.Register ("com/twilio/conversations/internal/StatusListenerForwarder", DoNotGenerateAcw=true)]
	public class StatusListenerForwarder : global::Java.Lang.Object, global::Twilio.Conversations.IStatusListener {
		/// <summary>
		/// Cached JNI callback delegate; it stays null until the runtime first asks for the onError
		/// handler.
		/// </summary>
		static Delegate? cb_onError_Lcom_twilio_util_ErrorInfo_;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer decides whether this
		/// wrapper takes ownership of the reference.
		/// </summary>
		protected StatusListenerForwarder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate GetOnError_Lcom_twilio_util_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_util_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_twilio_util_ErrorInfo_);
			return cb_onError_Lcom_twilio_util_ErrorInfo_;
		}

		static void n_OnError_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
		{
			// DoNotTransfer is used because both references belong to the calling Java frame, so
			// the wrapper must not release them.
			StatusListenerForwarder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Conversations.Internal.StatusListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java error arrives here as a null managed error.
			global::Com.Twilio.Util.ErrorInfo? error = global::Java.Lang.Object.GetObject<global::Com.Twilio.Util.ErrorInfo> (native_error, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch lets a managed subclass override receive the Java call.
			__this.OnError (error);
		}

		[global::Android.Runtime.Register ("onError", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnError_Lcom_twilio_util_ErrorInfo_Handler")]
		public virtual unsafe void OnError (global::Com.Twilio.Util.ErrorInfo? error)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null error is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				// The lookup key joins the method name and its JNI signature so that overloads can
				// be told apart.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(Lcom/twilio/util/ErrorInfo;)V", this, __args);
			} finally {
				// Keeps the error wrapper reachable until the JNI call returns, so its handle
				// stays valid during the call.
				GC.KeepAlive (error);
			}
		}

		static Delegate? cb_onSuccess;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSuccess);
			return cb_onSuccess;
		}

		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Twilio.Conversations.Internal.StatusListenerForwarder __this = global::Java.Lang.Object.GetObject<global::Com.Twilio.Conversations.Internal.StatusListenerForwarder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSuccess ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onSuccess", "()V", "GetOnSuccessHandler")]
		public virtual unsafe void OnSuccess ()
		{
			// Passes no argument array because the ()V signature takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onSuccess.()V", this, null);
		}

		/// <summary>
		/// The class name here must match the Register attribute, since the handles, types and
		/// method calls above all resolve through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/internal/StatusListenerForwarder", typeof (StatusListenerForwarder));
	}
}
