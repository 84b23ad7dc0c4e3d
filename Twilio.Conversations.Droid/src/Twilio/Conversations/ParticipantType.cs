/*
 * Wraps the Java enum Participant$Type as a sealed managed class whose instances stand for its
 * constants. Each static property reads the matching Java static field by name and type descriptor
 * and returns the managed peer of that reference. Value, FromInt, ValueOf and Values call the Java
 * methods of the same names. All of these go through the single static _members table for the Java
 * class, and each property read makes a fresh JNI field read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/Participant$Type", DoNotGenerateAcw=true)]
	public sealed class ParticipantType : global::Java.Lang.Enum {

		/// <summary>
		/// The key is the field name, a dot, then the field's JNI type descriptor. TransferLocalRef
		/// hands the returned local reference to GetObject, which then owns it. The trailing ! only
		/// silences the nullable warning; no null check is made.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("CHAT")]
		public static global::Twilio.Conversations.ParticipantType Chat {
			get {
				const string __id = "CHAT.Lcom/twilio/conversations/Participant$Type;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.RegisterAttribute ("OTHER")]
		public static global::Twilio.Conversations.ParticipantType Other {
			get {
				const string __id = "OTHER.Lcom/twilio/conversations/Participant$Type;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.RegisterAttribute ("SMS")]
		public static global::Twilio.Conversations.ParticipantType Sms {
			get {
				const string __id = "SMS.Lcom/twilio/conversations/Participant$Type;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.RegisterAttribute ("UNSET")]
		public static global::Twilio.Conversations.ParticipantType Unset {
			get {
				const string __id = "UNSET.Lcom/twilio/conversations/Participant$Type;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.RegisterAttribute ("WHATSAPP")]
		public static global::Twilio.Conversations.ParticipantType Whatsapp {
			get {
				const string __id = "WHATSAPP.Lcom/twilio/conversations/Participant$Type;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantType> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The Java class handle from the shared table; ThresholdClass returns the same value.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The lookup table for Participant$Type. Every static field, static method and instance
		/// method below is resolved through it by a "name.signature" string, so those strings must
		/// match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Participant$Type", typeof (global::Twilio.Conversations.ParticipantType));
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `ManagedPeerType.get`.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Unlike the listener invoker, no per-instance class reference is kept: the enum's own
		/// class is used for all instance calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `ManagedPeerType.get`.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime builds instances, while wrapping Java references; managed
		/// code cannot create new constants. transfer says who owns javaReference.
		/// </summary>
		internal ParticipantType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Calls getValue on this Java instance with no arguments and returns its int code. Which
		/// codes exist, and how they relate to FromInt, is decided in Java.
		/// </summary>
		public unsafe int Value {
			[global::Android.Runtime.RegisterAttribute ("getValue", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("fromInt", "(I)Lcom/twilio/conversations/Participant$Type;", "")]
		public static unsafe global::Twilio.Conversations.ParticipantType FromInt (int value)
		{
			// The single int argument is packed into a stack slot, with no Java reference to clean
			// up.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/Participant$Type;", __args);
			// The returned reference is handed to GetObject. If Java returns null for an
			// unrecognised int, the ! suppresses the warning and no exception is raised here.
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant$Type;", "")]
		public static unsafe global::Twilio.Conversations.ParticipantType ValueOf (string name)
		{
			// The name becomes a Java string local reference. The finally block deletes it even if
			// the Java call throws, as Java's enum valueOf does for a name that matches no
			// constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Participant$Type;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/twilio/conversations/Participant$Type;", "")]
		public static unsafe global::Twilio.Conversations.ParticipantType[] Values ()
		{
			// values() returns a Java array whose local reference GetArray takes over. Its
			// elements become a managed ParticipantType[], and each call builds a new array.
			return (global::Twilio.Conversations.ParticipantType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/conversations/Participant$Type;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.ParticipantType));
		}
	}
}
