/*
 * Lets .NET code call a Java object that implements the Message.Options interface as an
 * IMessageOptions, and lets Java call into a managed IMessageOptions implementation. Each option
 * has two halves. A static n_ callback, reached through a lazily created and cached delegate,
 * unwraps the Java arguments and calls the managed method. An instance method resolves a Java
 * method ID once and invokes it on the wrapped object. The instance half depends on class_ref, a
 * global reference to the object's runtime class that the constructor creates and Dispose deletes,
 * so the With methods work only between those two points. Each With method returns the options
 * object Java hands back, wrapped again as IMessageOptions, so calls can be chained.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Message.Options']"
	[Register ("com/twilio/conversations/Message$Options", DoNotGenerateAcw=true)]
	internal class IMessageOptionsInvoker : global::Java.Lang.Object, IMessageOptions {

		/// <summary>
		/// This binds the Java interface name to this type. It supplies java_class_ref, the
		/// interface class that Validate checks against, which is distinct from the per-instance
		/// class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Message$Options", typeof (IMessageOptionsInvoker));

		/// <summary>
		/// Holds a global reference to the concrete class of the wrapped object, not to the
		/// interface, and the method IDs below are looked up against it. It is zero before the
		/// constructor runs and after Dispose.
		/// </summary>
		private IntPtr class_ref;
		/// <summary>
		/// This field is shared by all instances. It stays null until the handler getter first
		/// builds the delegate, which is then reused.
		/// </summary>
		static Delegate? cb_withAttributes_Lcom_twilio_conversations_Attributes_;
#pragma warning disable 0169
		static Delegate GetWithAttributes_Lcom_twilio_conversations_Attributes_Handler ()
		{
			// The delegate is created on first request and reused afterwards.
			// JNINativeWrapper.CreateDelegate wraps n_WithAttributes so that it can serve as the
			// target of the Java native call.
			if (cb_withAttributes_Lcom_twilio_conversations_Attributes_ == null)
				cb_withAttributes_Lcom_twilio_conversations_Attributes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithAttributes_Lcom_twilio_conversations_Attributes_);
			return cb_withAttributes_Lcom_twilio_conversations_Attributes_;
		}

		static IntPtr n_WithAttributes_Lcom_twilio_conversations_Attributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java owns both incoming references, so they are wrapped with DoNotTransfer. The
			// managed result is turned into a new local reference, which Java receives as the
			// return value.
			IMessageOptions __this = global::Java.Lang.Object.GetObject<IMessageOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.JsonAttributes? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithAttributes (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID. IntPtr.Zero means the ID has not been looked
		/// up yet.
		/// </summary>
		IntPtr id_withAttributes_Lcom_twilio_conversations_Attributes_;
		public unsafe global::Twilio.Conversations.IMessageOptions WithAttributes (global::Twilio.Conversations.JsonAttributes? p0)
		{
			// The ID is resolved on first use against class_ref, using the exact Java name and JNI
			// signature. A mismatch with the Java interface shows up only when this method is
			// called.
			if (id_withAttributes_Lcom_twilio_conversations_Attributes_ == IntPtr.Zero)
				id_withAttributes_Lcom_twilio_conversations_Attributes_ = JNIEnv.GetMethodID (class_ref, "withAttributes", "(Lcom/twilio/conversations/Attributes;)Lcom/twilio/conversations/Message$Options;");
			JValue* __args = stackalloc JValue [1];
			// The JsonAttributes argument maps to the Java Attributes type and is passed as its
			// existing Java peer. No temporary reference is created, so nothing has to be deleted
			// afterwards, unlike the string parameters.
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_withAttributes_Lcom_twilio_conversations_Attributes_, __args);
			// The wrapper takes over the returned local reference. Whether the result is the same
			// Java object as this one is up to the Java implementation.
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessageOptions> (__rm, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_withBody_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithBody_Ljava_lang_String_Handler ()
		{
			if (cb_withBody_Ljava_lang_String_ == null)
				cb_withBody_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithBody_Ljava_lang_String_);
			return cb_withBody_Ljava_lang_String_;
		}

		static IntPtr n_WithBody_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMessageOptions __this = global::Java.Lang.Object.GetObject<IMessageOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a .NET string without taking over native_p0, which
			// stays with the Java caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithBody (p0));
		}
#pragma warning restore 0169

		IntPtr id_withBody_Ljava_lang_String_;
		public unsafe global::Twilio.Conversations.IMessageOptions WithBody (string? p0)
		{
			if (id_withBody_Ljava_lang_String_ == IntPtr.Zero)
				id_withBody_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withBody", "(Ljava/lang/String;)Lcom/twilio/conversations/Message$Options;");
			// A temporary Java string is created for the call. It is deleted only after the result
			// has been wrapped, so it stays valid for the whole Java call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_withBody_Ljava_lang_String_, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessageOptions> (__rm, JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __r!;
		}

		static Delegate? cb_withMedia_Ljava_io_InputStream_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithMedia_Ljava_io_InputStream_Ljava_lang_String_Handler ()
		{
			if (cb_withMedia_Ljava_io_InputStream_Ljava_lang_String_ == null)
				cb_withMedia_Ljava_io_InputStream_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_WithMedia_Ljava_io_InputStream_Ljava_lang_String_);
			return cb_withMedia_Ljava_io_InputStream_Ljava_lang_String_;
		}

		static IntPtr n_WithMedia_Ljava_io_InputStream_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IMessageOptions __this = global::Java.Lang.Object.GetObject<IMessageOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// InputStreamInvoker presents the Java InputStream as a .NET Stream, so the managed
			// implementation reads the media through Java. DoNotTransfer leaves the stream
			// reference with the caller.
			global::System.IO.Stream? p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithMedia (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_withMedia_Ljava_io_InputStream_Ljava_lang_String_;
		public unsafe global::Twilio.Conversations.IMessageOptions WithMedia (global::System.IO.Stream? p0, string? p1)
		{
			if (id_withMedia_Ljava_io_InputStream_Ljava_lang_String_ == IntPtr.Zero)
				id_withMedia_Ljava_io_InputStream_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withMedia", "(Ljava/io/InputStream;Ljava/lang/String;)Lcom/twilio/conversations/Message$Options;");
			// InputStreamAdapter does the reverse, exposing the .NET Stream to Java as an
			// InputStream local reference. Both temporary local references are created here and
			// released once the result is wrapped.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_withMedia_Ljava_io_InputStream_Ljava_lang_String_, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessageOptions> (__rm, JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __r!;
		}

		static Delegate? cb_withMediaFileName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithMediaFileName_Ljava_lang_String_Handler ()
		{
			if (cb_withMediaFileName_Ljava_lang_String_ == null)
				cb_withMediaFileName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithMediaFileName_Ljava_lang_String_);
			return cb_withMediaFileName_Ljava_lang_String_;
		}

		static IntPtr n_WithMediaFileName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMessageOptions __this = global::Java.Lang.Object.GetObject<IMessageOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This is the same conversion as the body callback: the file name arrives as a Java
			// string borrowed from the caller.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithMediaFileName (p0));
		}
#pragma warning restore 0169

		IntPtr id_withMediaFileName_Ljava_lang_String_;
		public unsafe global::Twilio.Conversations.IMessageOptions WithMediaFileName (string? p0)
		{
			if (id_withMediaFileName_Ljava_lang_String_ == IntPtr.Zero)
				id_withMediaFileName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withMediaFileName", "(Ljava/lang/String;)Lcom/twilio/conversations/Message$Options;");
			// The file name goes out as a temporary Java string, which is released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_withMediaFileName_Ljava_lang_String_, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessageOptions> (__rm, JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __r!;
		}

		static Delegate? cb_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_;
#pragma warning disable 0169
		static Delegate GetWithMediaProgressListener_Lcom_twilio_conversations_ProgressListener_Handler ()
		{
			if (cb_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_ == null)
				cb_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithMediaProgressListener_Lcom_twilio_conversations_ProgressListener_);
			return cb_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_;
		}

		static IntPtr n_WithMediaProgressListener_Lcom_twilio_conversations_ProgressListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMessageOptions __this = global::Java.Lang.Object.GetObject<IMessageOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener arrives as a Java object and is wrapped as an IProgressListener without
			// taking over the caller's reference.
			global::Twilio.Conversations.IProgressListener? p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IProgressListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithMediaProgressListener (p0));
		}
#pragma warning restore 0169

		IntPtr id_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_;
		public unsafe global::Twilio.Conversations.IMessageOptions WithMediaProgressListener (global::Twilio.Conversations.IProgressListener? p0)
		{
			if (id_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_ == IntPtr.Zero)
				id_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_ = JNIEnv.GetMethodID (class_ref, "withMediaProgressListener", "(Lcom/twilio/conversations/ProgressListener;)Lcom/twilio/conversations/Message$Options;");
			JValue* __args = stackalloc JValue [1];
			// Like the attributes argument, the listener is passed directly as its Java peer
			// handle, so no temporary reference needs to be deleted.
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallObjectMethod  (Handle, id_withMediaProgressListener_Lcom_twilio_conversations_ProgressListener_, __args);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessageOptions> (__rm, JniHandleOwnership.TransferLocalRef)!;
		}

#pragma warning disable 0649, 0169
		/// <summary>
		/// Wraps a raw handle as IMessageOptions through the runtime. The transfer argument decides
		/// whether ownership of the handle passes to the wrapper.
		/// </summary>
		public static IMessageOptions GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMessageOptions> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as an argument to the base constructor, so a handle whose object does
			// not implement the Java interface is rejected before any wrapper state exists. The
			// error message names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.Message.Options"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference and zeroes the field, so a second Dispose does
			// not delete it again. The base object is disposed only after that.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

#pragma warning restore 0649, 0169

		/// <summary>
		/// This is the interface class handle from _members, used only for the instance check in
		/// Validate. Unlike class_ref, it is not owned by this instance.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "<Pending>")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "<Pending>")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the concrete runtime class captured by the constructor, not the interface
			// class held in _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "<Pending>")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The order matters. Validate checks the handle, the base constructor takes it, and only
		/// after that is Handle valid for asking Java for the object's class.
		/// </summary>
		public IMessageOptionsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// The local reference from GetObjectClass is valid only within the current JNI frame.
			// It is therefore promoted to a global reference kept for the wrapper's lifetime, and
			// the local one is released.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}
