/*
 * Binds the Java StatusListener callback, which reports success through onSuccess or failure
 * through onError with an ErrorInfo. IStatusListener is the managed contract, and its OnError has
 * a default body that calls into Java through _members. IStatusListenerInvoker wraps a Java-side
 * listener so managed code can call it, using the same lazy method-ID pattern as other invokers.
 * IStatusListenerImplementor goes the other way: it is a managed listener backed by its own Java
 * peer that turns each callback into a call to a handler field. StatusListenerErrorEventArgs
 * carries the ErrorInfo to those handlers.
 */
using System;
using Android.Runtime;

namespace Twilio.Conversations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='StatusListener']"
	[Register ("com/twilio/conversations/StatusListener", "", "Twilio.Conversations.IStatusListenerInvoker")]
	public interface IStatusListener : IJavaObject {

		/// <summary>
		/// Interface-level peer table used by the default OnError body to dispatch the Java call.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/StatusListener", typeof (IStatusListener), true);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='StatusListener']/method[@name='onSuccess' and count(parameter)=0]"
		[Register ("onSuccess", "()V", "GetOnSuccessHandler:Twilio.Conversations.IStatusListenerInvoker, Twilio.Conversations.Droid")]
		void OnSuccess ();

		private static Delegate? cb_onError_Lcom_twilio_util_ErrorInfo_;
#pragma warning disable 0169
		/// <summary>
		/// This handler lives on the interface, not the invoker, because the Register attribute on
		/// OnError names IStatusListener as its owner.
		/// </summary>
		private static Delegate GetOnError_Lcom_twilio_util_ErrorInfo_Handler ()
		{
			if (cb_onError_Lcom_twilio_util_ErrorInfo_ == null)
				cb_onError_Lcom_twilio_util_ErrorInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_twilio_util_ErrorInfo_);
			return cb_onError_Lcom_twilio_util_ErrorInfo_;
		}

		private static void n_OnError_Lcom_twilio_util_ErrorInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorInfo)
		{
			global::Twilio.Conversations.IStatusListener __this = global::Java.Lang.Object.GetObject<Twilio.Conversations.IStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The error object may be null; the null-forgiving operator passes it to OnError
			// unchanged.
			global::Com.Twilio.Util.ErrorInfo? errorInfo = global::Java.Lang.Object.GetObject<Com.Twilio.Util.ErrorInfo> (native_errorInfo, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errorInfo!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='StatusListener']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.twilio.util.ErrorInfo']]"
		[Register ("onError", "(Lcom/twilio/util/ErrorInfo;)V", "GetOnError_Lcom_twilio_util_ErrorInfo_Handler:Twilio.Conversations.IStatusListener, Twilio.Conversations.Droid")]
		public unsafe void OnError (global::Com.Twilio.Util.ErrorInfo errorInfo)
		{
			try {
				// A single stack-allocated argument slot; a null errorInfo is sent as a null
				// reference.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((errorInfo == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorInfo).Handle);
				// The key combines the Java method name and its JNI signature, which together
				// select onError on the receiver's class.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(Lcom/twilio/util/ErrorInfo;)V", this, __args);
			} finally {
				// Only the raw handle was passed, so this keeps errorInfo's managed peer alive
				// until the Java call has returned.
				GC.KeepAlive (errorInfo);
			}
		}
	}

	[global::Android.Runtime.Register ("com/twilio/conversations/StatusListener", DoNotGenerateAcw=true)]
	internal class IStatusListenerInvoker : global::Java.Lang.Object, global::Twilio.Conversations.IStatusListener {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/StatusListener", typeof (IStatusListenerInvoker));

		private static IntPtr java_class_ref {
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

		IntPtr class_ref;

		public static IStatusListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IStatusListener> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose object is not a StatusListener before the base constructor
			// stores them.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                            JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.StatusListener"));
			}
			return handle;
		}

		public IStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Keeps a global reference to the object's concrete class for the onSuccess lookup and
			// deletes the temporary local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			// Dispose releases the class reference at most once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate? cb_onSuccess;
#pragma warning disable 0169
		static Delegate GetOnSuccessHandler ()
		{
			if (cb_onSuccess == null)
				cb_onSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSuccess);
			return cb_onSuccess;
		}

		static void n_OnSuccess (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls to onSuccess on a managed listener land here and are forwarded to the
			// managed object's OnSuccess.
			global::Java.Lang.Object.GetObject<Twilio.Conversations.IStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.OnSuccess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up lazily against class_ref on the first OnSuccess call, then reused.
		/// </summary>
		IntPtr id_onSuccess;
		public void OnSuccess ()
		{
			if (id_onSuccess == IntPtr.Zero)
				id_onSuccess = JNIEnv.GetMethodID (class_ref, "onSuccess", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onSuccess);
		}
	}

	/// <summary>
	///   Convenience event arguments definition.
	///   </summary>
	public class StatusListenerErrorEventArgs : global::System.EventArgs
	{

		/// <summary>
		/// Stored exactly as given, including null when the implementor forwards a null ErrorInfo.
		/// </summary>
		private Com.Twilio.Util.ErrorInfo errorInfo;
		public StatusListenerErrorEventArgs (Com.Twilio.Util.ErrorInfo errorInfo)
		{
			this.errorInfo = errorInfo;
		}

		public
		Com.Twilio.Util.ErrorInfo ErrorInfo {
			get {
				return this.errorInfo;
			}
		}
	}

	[global::Android.Runtime.Register ("mono/com/twilio/conversations/StatusListenerImplementor")]
	internal sealed class IStatusListenerImplementor : global::Java.Lang.Object, global::Twilio.Conversations.IStatusListener {
		object sender;

		/// <summary>
		/// Creating the object is a two-step process: StartCreateInstance allocates the Java peer
		/// class with its no-argument constructor. FinishCreateInstance then runs that constructor
		/// once the managed base has bound the handle.
		/// </summary>
		public IStatusListenerImplementor (object? sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/conversations/StatusListenerImplementor", "()V", new global::Android.Runtime.JValue[0]),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", new global::Android.Runtime.JValue[0]);
			// The sender becomes the first argument of every handler call; the null-forgiving
			// operator stores a null sender as it is.
			this.sender = sender!;
		}

		/// <summary>
		/// This is a public delegate field, not an event, so callers assign or combine it directly.
		/// </summary>
		public global::System.EventHandler<Twilio.Conversations.StatusListenerErrorEventArgs>? OnErrorHandler;

		public void OnError (global::Com.Twilio.Util.ErrorInfo? errorInfo)
		{
			// Copying to a local first means a handler removed between the check and the call
			// cannot cause a null invocation. If no handler is set, the error is silently dropped.
			global::System.EventHandler<Twilio.Conversations.StatusListenerErrorEventArgs>? __h = OnErrorHandler;
			if (__h != null)
				__h (sender, new Twilio.Conversations.StatusListenerErrorEventArgs (errorInfo!));
		}

		public global::System.EventHandler? OnSuccessHandler;

		public void OnSuccess ()
		{
			// Uses the same copy-then-check pattern; success is raised with an empty EventArgs.
			global::System.EventHandler? __h = OnSuccessHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		/// <summary>
		/// Returns true only when both handler fields are null, for example after every subscriber
		/// has been removed.
		/// </summary>
		internal static bool __IsEmpty (IStatusListenerImplementor value)
		{
			return value.OnErrorHandler == null && value.OnSuccessHandler == null;
		}
	}
}
