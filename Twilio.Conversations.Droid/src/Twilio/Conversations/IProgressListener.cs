/*
 * Bridges the Java ProgressListener callback interface in both directions.
 * IProgressListenerImplementor is a Java-visible object whose three callbacks raise .NET
 * delegates, passing a sender stored at construction. IProgressListenerInvoker wraps the handle of
 * a Java object that already implements the interface and forwards managed calls to it through
 * method IDs looked up on first use. For calls arriving from Java, the static n_ methods find the
 * managed peer of the incoming handle and call its interface method. The Get...Handler methods
 * supply those n_ methods to the runtime as delegates, building each one once.
 */
using System;
using Android.Runtime;
using System.Diagnostics.CodeAnalysis;
using Java.Interop;

namespace Twilio.Conversations
{
	/// <summary>
	/// The invoker named here wraps Java ProgressListener objects that have no managed peer.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/ProgressListener", "", "Twilio.Conversations.IProgressListenerInvoker")]
	public interface IProgressListener : IJavaObject {


		[Register ("onCompleted", "(Ljava/lang/String;)V", "GetOnCompleted_Ljava_lang_String_Handler:Twilio.Conversations.IProgressListenerInvoker, Twilio.Conversations.Droid")]
		void OnCompleted (string? p0);


		/// <summary>
		/// (J) is a Java long, 64 bits wide, matching the C# long with no conversion.
		/// </summary>
		[Register ("onProgress", "(J)V", "GetOnProgress_JHandler:Twilio.Conversations.IProgressListenerInvoker, Twilio.Conversations.Droid")]
		void OnProgress (long p0);


		[Register ("onStarted", "()V", "GetOnStartedHandler:Twilio.Conversations.IProgressListenerInvoker, Twilio.Conversations.Droid")]
		void OnStarted ();

	}

	/// <summary>
	/// Registered under its own mono/ Java class name, so Java code receives a real
	/// ProgressListener whose calls land in this object.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/twilio/conversations/ProgressListenerImplementor")]
	internal sealed class IProgressListenerImplementor : global::Java.Lang.Object, IProgressListener {

		/// <summary>
		/// Passed as the sender to every handler, so subscribers see the owning object rather than
		/// this implementor.
		/// </summary>
		object sender;

		/// <summary>
		/// The Java object is made in two steps. StartCreateInstance creates it with the
		/// no-argument constructor and hands a local reference to the base constructor, which takes
		/// ownership. FinishCreateInstance then completes construction on the now-existing Java
		/// object.
		/// </summary>
		public IProgressListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/twilio/conversations/ProgressListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// These are public delegate fields, not events. Owners combine and remove delegates on
		/// them directly, and __IsEmpty tests all three.
		/// </summary>
		public EventHandler<CompletedEventArgs>? OnCompletedHandler;
		public EventHandler<ProgressEventArgs>? OnProgressHandler;
		public EventHandler? OnStartedHandler;

		public void OnCompleted (string? p0)
		{
			// Copying the field to a local before the null test means a delegate removed between
			// the test and the call cannot turn the call into a null invocation.
			EventHandler<CompletedEventArgs>? handler = OnCompletedHandler;
			if (handler != null)
				handler (this.sender, new CompletedEventArgs (p0));
		}

		/// <summary>
		/// p0 is wrapped in ProgressEventArgs as it arrives; nothing here checks its range.
		/// </summary>
		public void OnProgress (long p0)
		{
			EventHandler<ProgressEventArgs>? handler = OnProgressHandler;
			if (handler != null)
				handler (this.sender, new ProgressEventArgs (p0));
		}

		public void OnStarted ()
		{
			// A new EventArgs is built for each call, so handlers never share an argument object.
			EventHandler? handler = OnStartedHandler;
			if (handler != null)
				handler (this.sender, new EventArgs ());
		}

		/// <summary>
		/// True only when all three handler fields are null, for example after every delegate has
		/// been removed. A caller can use this to tell that the implementor no longer serves
		/// anyone.
		/// </summary>
		internal static bool __IsEmpty (IProgressListenerImplementor value)
		{
			return value.OnCompletedHandler == null && value.OnProgressHandler == null && value.OnStartedHandler == null;
		}
	}

	/// <summary>
	/// DoNotGenerateAcw stops a separate Java class from being produced. The attribute reuses the
	/// interface name, because this class only wraps existing Java implementations.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/conversations/ProgressListener", DoNotGenerateAcw=true)]
	internal unsafe class IProgressListenerInvoker : global::Java.Lang.Object, IProgressListener {
		/// <summary>
		/// Holds the JNI lookups for the ProgressListener interface itself. java_class_ref reads
		/// its class handle, which is used only for the type check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ProgressListener", typeof (IProgressListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete class of the wrapped object, held in class_ref, not the
			// interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It is set in the constructor,
		/// used for each GetMethodID, and released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for handle, reusing an existing one or creating a wrapper.
		/// transfer states whether the caller's reference is handed over.
		/// </summary>
		public static new IProgressListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IProgressListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. An object that does not implement
		/// ProgressListener therefore fails with InvalidCastException naming its real Java class,
		/// instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                                               JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.ProgressListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted only while non-zero and then zeroed, so a repeated
		/// Dispose does not delete it twice. The base class then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference, which is valid only in the current JNI frame.
		/// It is promoted to a global reference for later calls, and the local is deleted at once
		/// so it does not occupy the local reference table.
		/// </summary>
		public IProgressListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Native-callback delegate for onCompleted. It is null until
		/// GetOnCompleted_Ljava_lang_String_Handler first builds it, and then reused.
		/// </summary>
		static Delegate? cb_onCompleted_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IProgressListener.OnCompleted. The runtime calls it
		/// by that name to get the native entry point, so nothing in C# calls it directly.
		/// </summary>
		static Delegate GetOnCompleted_Ljava_lang_String_Handler ()
		{
			if (cb_onCompleted_Ljava_lang_String_ == null)
				cb_onCompleted_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCompleted_Ljava_lang_String_);
			return cb_onCompleted_Ljava_lang_String_;
		}
#pragma warning restore 0169

		[System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `Throw.Exception`.")]
		static void n_OnCompleted_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because both handles belong to the calling JNI frame: neither
			// the peer lookup nor the string read may free them.
			var __this = global::Java.Lang.Object.GetObject<Twilio.Conversations.IProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (p0);
		}

		/// <summary>
		/// Zero means the method ID has not been looked up yet. The first OnCompleted call fills
		/// it, and later calls reuse it.
		/// </summary>
		IntPtr id_onCompleted_Ljava_lang_String_;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `null`.")]
		public void OnCompleted (string? p0)
		{
			if (id_onCompleted_Ljava_lang_String_ == IntPtr.Zero)
				id_onCompleted_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Ljava/lang/String;)V");
			// The managed string becomes a Java local reference. It is passed as the only argument
			// and deleted after the call, so repeated progress callbacks do not accumulate local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// stackalloc keeps the one-slot argument array on the stack, so each call allocates
			// nothing on the heap.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onCompleted_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for onProgress calls arriving from Java, built on first request.
		/// </summary>
		static Delegate? cb_onProgress_J;
#pragma warning disable 0169
		static Delegate GetOnProgress_JHandler ()
		{
			if (cb_onProgress_J == null)
				cb_onProgress_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_OnProgress_J);
			return cb_onProgress_J;
		}
#pragma warning restore 0169

		[System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `Throw.Exception`.")]
		static void n_OnProgress_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Twilio.Conversations.IProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnProgress (p0);
		}

		IntPtr id_onProgress_J;

		/// <summary>
		/// A primitive argument needs no Java reference, so there is no cleanup after the call.
		/// </summary>
		public void OnProgress (long p0)
		{
			if (id_onProgress_J == IntPtr.Zero)
				id_onProgress_J = JNIEnv.GetMethodID (class_ref, "onProgress", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onProgress_J, __args);
		}

		/// <summary>
		/// Cached delegate for onStarted calls arriving from Java.
		/// </summary>
		static Delegate? cb_onStarted;
#pragma warning disable 0169
		static Delegate GetOnStartedHandler ()
		{
			if (cb_onStarted == null)
				cb_onStarted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStarted);
			return cb_onStarted;
		}
#pragma warning restore 0169

		/// <summary>
		/// Has only the environment and target handles, because onStarted takes no arguments ()V.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `Throw.Exception`.")]
		static void n_OnStarted (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Twilio.Conversations.IProgressListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnStarted ();
		}

		/// <summary>
		/// Method ID cache for onStarted, filled on the first managed call.
		/// </summary>
		IntPtr id_onStarted;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `null`.")]
		public void OnStarted ()
		{
			// With no arguments, the CallVoidMethod overload without an argument array is used.
			if (id_onStarted == IntPtr.Zero)
				id_onStarted = JNIEnv.GetMethodID (class_ref, "onStarted", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onStarted);
		}

	}
}
