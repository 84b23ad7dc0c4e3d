/*
 * Presents the Java enum constants for a client's connection state as managed objects, read
 * through JNI each time they are used. The static properties return the named states, FromInt and
 * ValueOf turn a number or a name into a state, Values lists them all, and Value gives the number
 * a state carries. Each member resolves its Java field or method through the shared _members table
 * by an id string made of the member name and its JNI signature, so a misspelt id only fails when
 * that member is first called.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	/// <summary>
	/// Binds to the ConnectionState class nested in ConversationsClient; no Java-side wrapper class
	/// is created for this type because it refers to the existing Java enum.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/twilio/conversations/ConversationsClient$ConnectionState", DoNotGenerateAcw = true)]
	public sealed class ConversationsClientConnectionState : global::Java.Lang.Enum
	{


		[global::Android.Runtime.RegisterAttribute("CONNECTED")]
		public static global::Twilio.Conversations.ConversationsClientConnectionState Connected {
			get {
				// Reads the static field CONNECTED; the returned local reference passes to the
				// wrapper through TransferLocalRef and is released by it.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState>(_members.StaticFields.GetObjectValue("CONNECTED.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("CONNECTING")]
		public static global::Twilio.Conversations.ConversationsClientConnectionState Connecting {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState>(_members.StaticFields.GetObjectValue("CONNECTING.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("DENIED")]
		public static global::Twilio.Conversations.ConversationsClientConnectionState Denied {
			get {
				// The id repeats the full field type signature for every constant, so renaming the
				// Java class means changing each id string as well as _members.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState>(_members.StaticFields.GetObjectValue("DENIED.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("DISCONNECTED")]
		public static global::Twilio.Conversations.ConversationsClientConnectionState Disconnected {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState>(_members.StaticFields.GetObjectValue("DISCONNECTED.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("ERROR")]
		public static global::Twilio.Conversations.ConversationsClientConnectionState Error {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState>(_members.StaticFields.GetObjectValue("ERROR.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("FATAL_ERROR")]
		public static global::Twilio.Conversations.ConversationsClientConnectionState FatalError {
			get {
				// The Java field FATAL_ERROR maps to FatalError; the id must keep the underscore
				// form.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState>(_members.StaticFields.GetObjectValue("FATAL_ERROR.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class object resolved by _members; "new" hides the inherited member
		/// so this type's class is returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives inherited helpers this type's member table, so their lookups resolve against the
		/// ConnectionState class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type reported here tell the base class which binding an
		/// instance belongs to when it chooses a dispatch path; the type is sealed, so they never
		/// differ from this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; the transfer value says whether the base
		/// class takes ownership of it.
		/// </summary>
		internal ConversationsClientConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.ConnectionState']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()I", "")]
			get {
				// Calls the Java getValue on this instance; the int comes straight from the Java
				// side.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.ConnectionState']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromInt", "(I)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", "")]
		public static unsafe global::Twilio.Conversations.ConversationsClientConnectionState FromInt (int value)
		{
			// The argument array is stack-allocated, so nothing needs freeing; which state an
			// unknown number maps to is left to the Java fromInt.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", __args);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.ConnectionState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", "")]
		public static unsafe global::Twilio.Conversations.ConversationsClientConnectionState ValueOf (string name)
		{
			// The Java copy of the name is a local reference, deleted in finally even when valueOf
			// throws, so repeated calls do not fill the local-reference table. Java matches the
			// constant name, for example "FATAL_ERROR", not "FatalError".
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.ConnectionState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/twilio/conversations/ConversationsClient$ConnectionState;", "")]
		public static unsafe global::Twilio.Conversations.ConversationsClientConnectionState[] Values ()
		{
			const string __id = "values.()[Lcom/twilio/conversations/ConversationsClient$ConnectionState;";
			try {
				// values() returns a Java array; GetArray converts it to a managed array of
				// wrappers and takes over its local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Twilio.Conversations.ConversationsClientConnectionState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.ConversationsClientConnectionState));
			} finally {
			}
		}

		/// <summary>
		/// Shared by all members and built on first use of the type; the JNI name must agree with
		/// the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$ConnectionState", typeof (ConversationsClientConnectionState));
	}
}
