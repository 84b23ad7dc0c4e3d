/*
 * Wraps a Java message-builder object so managed code can set a message's attributes, body,
 * subject, email body, email history and media attachments. Each member turns its managed
 * arguments into JNI handles: strings through JNIEnv.NewString, streams through
 * InputStreamAdapter.ToLocalJniHandle, and listener or callback objects through their existing
 * Handle. It then packs those handles into a stack-allocated argument array and calls the matching
 * Java method non-virtually through the shared static _members table. Local references created for
 * a call are deleted in a finally block, so they are released even if the Java call throws.
 * GC.KeepAlive keeps the managed arguments reachable until the call returns. The only constructor
 * is internal and wraps an existing Java reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using System.IO;
using Twilio.Conversations;
using Kotlin.Jvm.Functions;

//===========================================================
//================= GENERATED FROM BINDING ==================
//===========================================================
namespace Com.Twilio.Conversations.Extensions
{
	/// <summary>
	/// Helper class to build a message to send using sendMessage.
	/// </summary>
	[Register("com/twilio/conversations/extensions/MessageBuilder", DoNotGenerateAcw = true)]
	public sealed class MessageBuilder : Java.Lang.Object
	{
		/// <summary>
		/// Caches the JNI class and method lookups for the Java type named in the string, tied to
		/// this managed type. Every property and method below calls Java through it, using
		/// "name.signature" strings as the lookup keys, so each key must match the Java method
		/// exactly.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/twilio/conversations/extensions/MessageBuilder", typeof (MessageBuilder));

		/// <summary>
		/// Raw JNI class handle taken from the cached peer type. The new modifier hides the base
		/// member of the same name rather than overriding it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Kept out of the debugger and editor listings. It hands the base Java.Lang.Object
		/// machinery the same member table this class uses, so both resolve methods against the
		/// same Java type.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's own JNI class handle as the threshold class used by the base type's
		/// invocation logic.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, taken from the same cached member table.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer value tells the base class whether the
		/// wrapper takes over the given reference, for example a local reference it must release,
		/// or leaves it with the caller.
		/// </summary>
		internal MessageBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Optional metadata for the message
		/// </summary>
		public unsafe global::Twilio.Conversations.JsonAttributes Attributes {
			[Register ("getAttributes", "()Lcom/twilio/conversations/Attributes;", "")]
			get {
				// InvokeNonvirtualObjectMethod returns a local reference. GetObject with
				// TransferLocalRef gives that reference to the returned wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes>(_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAttributes.()Lcom/twilio/conversations/Attributes;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAttributes", "(Lcom/twilio/conversations/Attributes;)V", "")]
			set {
				// Only the value's existing handle is passed and it stays owned by value, so
				// nothing is deleted afterwards. A null value is sent as IntPtr.Zero, which Java
				// sees as null.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((object)value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAttributes.(Lcom/twilio/conversations/Attributes;)V", this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned, so its handle cannot
					// be collected or released while setAttributes still runs.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Text content for the message
		/// </summary>
		public unsafe string Body {
			[Register ("getBody", "()Ljava/lang/String;", "")]
			get {
				// GetString copies the Java string into a managed string. With TransferLocalRef it
				// also releases the local reference returned by the call.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBody.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBody", "(Ljava/lang/String;)V", "")]
			set {
				// NewString creates a fresh Java string as a local reference owned by this setter.
				// That is why it is deleted in the finally block below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setBody.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Releasing the reference here, even when the call throws, stops repeated
					// calls on one thread from filling the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Subject for the message
		/// </summary>
		public unsafe string Subject {
			[Register ("getSubject", "()Ljava/lang/String;", "")]
			get {
				// Same conversion and cleanup as the Body getter, against the Java getSubject
				// method.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSubject.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSubject", "(Ljava/lang/String;)V", "")]
			set {
				// Same ownership pattern as the Body setter: create a local reference, pass it to
				// Java, then delete it in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSubject.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// First of three AddMedia overloads. The other two take a fourth argument, a listener or a
		/// Kotlin Function1, and each overload reaches a different Java method through its
		/// signature string.
		/// </summary>
		[Register("addMedia", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void AddMedia(global::System.IO.Stream inputStream, string contentType, string filename)
		{
			// Wraps the .NET Stream in a Java InputStream adapter and returns a local reference to
			// it, which Java reads from. The stream itself is not copied here.
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			IntPtr native_filename = JNIEnv.NewString(filename);
			try {
				// Argument order must follow the JNI signature: stream, then content type, then
				// file name. Swapping the two strings would still pass type checks but send wrong
				// values.
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				__args[2] = new JniArgumentValue(native_filename);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("addMedia.(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				JNIEnv.DeleteLocalRef(native_filename);
				// Keeps the managed stream reachable until the Java call returns, since the
				// adapter passed to Java reads from it.
				GC.KeepAlive(inputStream);
			}
		}
		
		[Register("addMedia", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;Lcom/twilio/conversations/MediaUploadListener;)V", "")]
		public unsafe void AddMedia(global::System.IO.Stream inputStream, string contentType, string filename, global::Twilio.Conversations.IMediaUploadListener listener)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			IntPtr native_filename = JNIEnv.NewString(filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				__args[2] = new JniArgumentValue(native_filename);
				// The cast to Java.Lang.Object needs the listener implementation to derive from
				// it, otherwise it throws InvalidCastException. Null is passed as IntPtr.Zero.
				__args[3] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("addMedia.(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;Lcom/twilio/conversations/MediaUploadListener;)V", this, __args);
			} finally {
				// Only the three references created in this method are deleted. The listener's
				// handle belongs to the listener object and is kept alive instead.
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				JNIEnv.DeleteLocalRef(native_filename);
				GC.KeepAlive(inputStream);
				GC.KeepAlive(listener);
			}
		}
		
		[Register("addMedia", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void AddMedia(global::System.IO.Stream inputStream, string contentType, string filename, global::Kotlin.Jvm.Functions.IFunction1 block)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			IntPtr native_filename = JNIEnv.NewString(filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[4];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				__args[2] = new JniArgumentValue(native_filename);
				// The same cast rule applies to the Kotlin callback: it must be a
				// Java.Lang.Object, and null becomes a Java null.
				__args[3] = new JniArgumentValue((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object)block).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("addMedia.(Ljava/io/InputStream;Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				JNIEnv.DeleteLocalRef(native_filename);
				GC.KeepAlive(inputStream);
				GC.KeepAlive(block);
			}
		}

		/// <summary>
		/// First of four SetEmailBody overloads. Three take the body as a stream, alone or with a
		/// listener or Function1, and one takes it as a string.
		/// </summary>
		[Register("setEmailBody", "(Ljava/io/InputStream;Ljava/lang/String;)V", "")]
		public unsafe void SetEmailBody(global::System.IO.Stream inputStream, string contentType)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailBody.(Ljava/io/InputStream;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				GC.KeepAlive(inputStream);
			}
		}
		
		[Register("setEmailBody", "(Ljava/io/InputStream;Ljava/lang/String;Lcom/twilio/conversations/MediaUploadListener;)V", "")]
		public unsafe void SetEmailBody(global::System.IO.Stream inputStream, string contentType, global::Twilio.Conversations.IMediaUploadListener listener)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				// Same null and cast handling as the listener argument of AddMedia.
				__args[2] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailBody.(Ljava/io/InputStream;Ljava/lang/String;Lcom/twilio/conversations/MediaUploadListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				GC.KeepAlive(inputStream);
				GC.KeepAlive(listener);
			}
		}
		
		[Register("setEmailBody", "(Ljava/io/InputStream;Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SetEmailBody(global::System.IO.Stream inputStream, string contentType, global::Kotlin.Jvm.Functions.IFunction1 block)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				// Same null and cast handling as the Function1 argument of AddMedia.
				__args[2] = new JniArgumentValue((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object)block).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailBody.(Ljava/io/InputStream;Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				GC.KeepAlive(inputStream);
				GC.KeepAlive(block);
			}
		}
		
		/// <summary>
		/// String form: both arguments become new Java strings owned by this method. No
		/// GC.KeepAlive is needed because Java receives its own string objects, not the managed
		/// strings.
		/// </summary>
		[Register("setEmailBody", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetEmailBody(string emailBody, string contentType)
		{
			IntPtr native_emailBody = JNIEnv.NewString(emailBody);
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_emailBody);
				__args[1] = new JniArgumentValue(native_contentType);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailBody.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_emailBody);
				JNIEnv.DeleteLocalRef(native_contentType);
			}
		}

		/// <summary>
		/// SetEmailHistory mirrors the four SetEmailBody overloads, with the same argument
		/// conversions and the same cleanup in finally.
		/// </summary>
		[Register("setEmailHistory", "(Ljava/io/InputStream;Ljava/lang/String;)V", "")]
		public unsafe void SetEmailHistory(global::System.IO.Stream inputStream, string contentType)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailHistory.(Ljava/io/InputStream;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				GC.KeepAlive(inputStream);
			}
		}
		
		[Register("setEmailHistory", "(Ljava/io/InputStream;Ljava/lang/String;Lcom/twilio/conversations/MediaUploadListener;)V", "")]
		public unsafe void SetEmailHistory(global::System.IO.Stream inputStream, string contentType, global::Twilio.Conversations.IMediaUploadListener listener)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				// A listener handle is passed but not deleted, because it stays owned by the
				// listener object.
				__args[2] = new JniArgumentValue((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailHistory.(Ljava/io/InputStream;Ljava/lang/String;Lcom/twilio/conversations/MediaUploadListener;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				GC.KeepAlive(inputStream);
				GC.KeepAlive(listener);
			}
		}
		
		[Register("setEmailHistory", "(Ljava/io/InputStream;Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SetEmailHistory(global::System.IO.Stream inputStream, string contentType, global::Kotlin.Jvm.Functions.IFunction1 block)
		{
			IntPtr native_inputStream = (global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(inputStream));
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[3];
				__args[0] = new JniArgumentValue(native_inputStream);
				__args[1] = new JniArgumentValue(native_contentType);
				// A callback handle is passed but not deleted, because it stays owned by the block
				// object.
				__args[2] = new JniArgumentValue((block == null) ? IntPtr.Zero : ((global::Java.Lang.Object)block).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailHistory.(Ljava/io/InputStream;Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_inputStream);
				JNIEnv.DeleteLocalRef(native_contentType);
				GC.KeepAlive(inputStream);
				GC.KeepAlive(block);
			}
		}
		
		/// <summary>
		/// Same as the string form of SetEmailBody: two local Java strings are created, passed,
		/// then deleted.
		/// </summary>
		[Register("setEmailHistory", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void SetEmailHistory(string emailHistory, string contentType)
		{
			IntPtr native_emailHistory = JNIEnv.NewString(emailHistory);
			IntPtr native_contentType = JNIEnv.NewString(contentType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				__args[0] = new JniArgumentValue(native_emailHistory);
				__args[1] = new JniArgumentValue(native_contentType);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod("setEmailHistory.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef(native_emailHistory);
				JNIEnv.DeleteLocalRef(native_contentType);
			}
		}
	}
}
