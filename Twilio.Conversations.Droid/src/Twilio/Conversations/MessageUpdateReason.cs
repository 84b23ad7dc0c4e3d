/*
 * Binds the Java enum Message.UpdateReason and its four constants to a sealed .NET class, carrying
 * out every read and conversion as a JNI call through the static _members table. Constant
 * properties read static Java fields by key, and Value calls getValue on an instance. FromInt and
 * ValueOf call Java static lookups by integer and by name, and Values converts Java's array of
 * constants into a managed array. Each local reference Java returns is passed to the runtime with
 * TransferLocalRef. The only reference this class creates itself, the name string in ValueOf, is
 * released in a finally block.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Twilio.Conversations
{
	[Register ("com/twilio/conversations/Message$UpdateReason", DoNotGenerateAcw = true)]
	public sealed class MessageUpdateReason : Java.Lang.Enum {
		[Register ("ATTRIBUTES")]
		public static Twilio.Conversations.MessageUpdateReason Attributes {
			get {
				// Each read goes to Java for the ATTRIBUTES field. The key is the field name, a
				// dot, and the field's JNI type signature.
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageUpdateReason> (_members.StaticFields.GetObjectValue ("ATTRIBUTES.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("BODY")]
		public static Twilio.Conversations.MessageUpdateReason Body {
			get {
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageUpdateReason> (_members.StaticFields.GetObjectValue ("BODY.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DELIVERY_RECEIPT")]
		public static Twilio.Conversations.MessageUpdateReason DeliveryReceipt {
			get {
				// DELIVERY_RECEIPT is the Java spelling, and the .NET property name drops the
				// underscore. ValueOf therefore needs "DELIVERY_RECEIPT", not "DeliveryReceipt".
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageUpdateReason> (_members.StaticFields.GetObjectValue ("DELIVERY_RECEIPT.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SUBJECT")]
		public static Twilio.Conversations.MessageUpdateReason Subject {
			get {
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageUpdateReason> (_members.StaticFields.GetObjectValue ("SUBJECT.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the Java class handle held by _members, exposed inside the assembly. Callers
		/// only borrow it.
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
			// Like ThresholdType below, this is taken from _members, so the base Java.Lang.Object
			// always sees the UpdateReason class and this managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/sdk/issues/17433")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java UpdateReason instance. The transfer
		/// argument says whether the wrapper takes ownership of javaReference.
		/// </summary>
		internal MessageUpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				// getValue runs on the Java constant this wrapper refers to, so the result
				// reflects the Java enum's own numbering.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		[Register ("fromInt", "(I)Lcom/twilio/conversations/Message$UpdateReason;", "")]
		public static unsafe Twilio.Conversations.MessageUpdateReason FromInt (int value)
		{
			const string __id = "fromInt.(I)Lcom/twilio/conversations/Message$UpdateReason;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The integer is passed by value in a one-slot stack array. The Java fromInt method
			// chooses the constant that comes back.
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return Java.Lang.Object.GetObject<Twilio.Conversations.MessageUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Message$UpdateReason;", "")]
		public static unsafe Twilio.Conversations.MessageUpdateReason ValueOf (string name)
		{
			// The name is turned into a Java string local reference, which the finally block
			// deletes even when the Java lookup throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Message$UpdateReason;", __args);
				return Java.Lang.Object.GetObject<Twilio.Conversations.MessageUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/twilio/conversations/Message$UpdateReason;", "")]
		public static unsafe Twilio.Conversations.MessageUpdateReason[] Values ()
		{
			const string __id = "values.()[Lcom/twilio/conversations/Message$UpdateReason;";
			// The Java array from values() is taken over by GetArray and copied into a new managed
			// array of MessageUpdateReason wrappers on each call.
			return (Twilio.Conversations.MessageUpdateReason[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Twilio.Conversations.MessageUpdateReason));
		}

		/// <summary>
		/// The JNI name must match the nested Java class exactly, with $ between outer and inner
		/// class names. All members share the IDs resolved through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Message$UpdateReason", typeof (MessageUpdateReason));
	}
}
