/*
 * Mirrors the Java enum Participant$UpdateReason, the reasons a participant update can carry, as a
 * sealed class with three constants: ATTRIBUTES, LAST_READ_MESSAGE_INDEX and LAST_READ_TIMESTAMP.
 * Every constant property, the Value getter and the static helpers resolve their Java member
 * through one static XAPeerMembers table. They then convert the returned reference into a managed
 * peer, so callers always get Java.Lang.Enum objects rather than a C# enum.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/Participant$UpdateReason", DoNotGenerateAcw=true)]
	public sealed class ParticipantUpdateReason : global::Java.Lang.Enum {

		/// <summary>
		/// The constant is read from Java on each access using the key "ATTRIBUTES." followed by
		/// the enum's type descriptor. The local reference returned is owned and released by
		/// GetObject.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ATTRIBUTES")]
		public static global::Twilio.Conversations.ParticipantUpdateReason Attributes {
			get {
				const string __id = "ATTRIBUTES.Lcom/twilio/conversations/Participant$UpdateReason;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantUpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The C# name LastReadMessageIndex is only a managed alias; the Register attribute and the
		/// field key both use the Java name LAST_READ_MESSAGE_INDEX.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("LAST_READ_MESSAGE_INDEX")]
		public static global::Twilio.Conversations.ParticipantUpdateReason LastReadMessageIndex {
			get {
				const string __id = "LAST_READ_MESSAGE_INDEX.Lcom/twilio/conversations/Participant$UpdateReason;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantUpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.RegisterAttribute ("LAST_READ_TIMESTAMP")]
		public static global::Twilio.Conversations.ParticipantUpdateReason LastReadTimestamp {
			get {
				const string __id = "LAST_READ_TIMESTAMP.Lcom/twilio/conversations/Participant$UpdateReason;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantUpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Class handle taken from the shared table; it needs no separate global reference or
		/// Dispose.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Single lookup table for Participant$UpdateReason. Its typeof argument ties the Java
		/// class to this managed type, and ThresholdType reports that type through ManagedPeerType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Participant$UpdateReason", typeof (global::Twilio.Conversations.ParticipantUpdateReason));
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is disabled by `ManagedPeerType.get`.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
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
		/// Called by the runtime when a Java reference of this enum is wrapped. It is not public,
		/// so the set of constants is fixed by Java.
		/// </summary>
		internal ParticipantUpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// getValue is invoked on this instance through the table's instance methods, with a null
		/// argument pointer because it takes none. The int comes straight from Java.
		/// </summary>
		public unsafe int Value {
			[global::Android.Runtime.RegisterAttribute ("getValue", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
			}
		}

		/// <summary>
		/// The int crosses as a JNI primitive. The Java fromInt decides which constant it maps to,
		/// and the result is wrapped with TransferLocalRef.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("fromInt", "(I)Lcom/twilio/conversations/Participant$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.ParticipantUpdateReason FromInt (int value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/Participant$UpdateReason;", __args);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.ParticipantUpdateReason ValueOf (string name)
		{
			// Deleting the local reference in finally covers both a normal return and an exception
			// from Java, such as for a name that matches no constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Participant$UpdateReason;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ParticipantUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Converts the Java array from values() into ParticipantUpdateReason[]. GetArray takes
		/// ownership of the array's local reference, and each call returns a new managed array.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/twilio/conversations/Participant$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.ParticipantUpdateReason[] Values ()
		{
			return (global::Twilio.Conversations.ParticipantUpdateReason[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/conversations/Participant$UpdateReason;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.ParticipantUpdateReason));
		}
	}
}
