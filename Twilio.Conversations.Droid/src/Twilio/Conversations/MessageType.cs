/*
 * Wraps the Java enum Message.Type and its two constants, Media and Text, so .NET code can read
 * and convert these values through JNI. The static _members table resolves each field and method
 * from a "name.JNI-signature" key, and every call crosses into Java. Returned local references are
 * handed to Java.Lang.Object.GetObject or JNIEnv.GetArray, which take them over. Value and FromInt
 * convert between a constant and the integer the Java side assigns it, while ValueOf and Values
 * use the Java enum's own lookups.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Twilio.Conversations
{
	[Register ("com/twilio/conversations/Message$Type", DoNotGenerateAcw = true)]
	public sealed class MessageType : Java.Lang.Enum {
		[Register ("MEDIA")]
		public static Twilio.Conversations.MessageType Media {
			get {
				// Reads the static MEDIA field again on every access. The lookup key pairs the
				// field name with its JNI type signature.
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageType> (_members.StaticFields.GetObjectValue ("MEDIA.Lcom/twilio/conversations/Message$Type;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TEXT")]
		public static Twilio.Conversations.MessageType Text {
			get {
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageType> (_members.StaticFields.GetObjectValue ("TEXT.Lcom/twilio/conversations/Message$Type;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is an internal accessor for the Java class handle held by _members. Callers borrow
		/// it and must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/sdk/issues/17433")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/sdk/issues/17433")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both threshold members come from _members, so the base class sees the enum class
			// itself and this managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/sdk/issues/17433")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java Message.Type instance. The transfer
		/// argument decides whether the wrapper owns javaReference.
		/// </summary>
		internal MessageType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				// The integer comes from Java's getValue on this constant. Nothing stored in the
				// managed wrapper is used.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		[Register ("fromInt", "(I)Lcom/twilio/conversations/Message$Type;", "")]
		public static unsafe Twilio.Conversations.MessageType FromInt (int value)
		{
			const string __id = "fromInt.(I)Lcom/twilio/conversations/Message$Type;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			// The Java fromInt method decides the mapping, including what happens for an int that
			// no constant uses.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return Java.Lang.Object.GetObject<Twilio.Conversations.MessageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Message$Type;", "")]
		public static unsafe Twilio.Conversations.MessageType ValueOf (string name)
		{
			// Takes the Java constant name, such as "TEXT". The finally block releases the
			// temporary Java string even if valueOf throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Message$Type;", __args);
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/twilio/conversations/Message$Type;", "")]
		public static unsafe Twilio.Conversations.MessageType[] Values ()
		{
			const string __id = "values.()[Lcom/twilio/conversations/Message$Type;";
			// Java's values() array is converted into a managed array of MessageType wrappers.
			// GetArray takes over the array's local reference.
			return (Twilio.Conversations.MessageType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Twilio.Conversations.MessageType));
		}

		/// <summary>
		/// Names the nested Java class with $ and ties it to this type. Every static and instance
		/// member resolves its IDs through this one table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Message$Type", typeof (MessageType));
	}
}
