using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']"
	[Register ("com/twilio/conversations/Participant", "", "Twilio.Conversations.IParticipantInvoker")]
	public partial interface IParticipant : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/Participant$UpdateReason", DoNotGenerateAcw=true)]
		public sealed class UpdateReason : global::Java.Lang.Enum {

			[global::Android.Runtime.RegisterAttribute ("ATTRIBUTES")]
			public static global::Twilio.Conversations.IParticipant.UpdateReason Attributes {
				get {
					const string __id = "ATTRIBUTES.Lcom/twilio/conversations/Participant$UpdateReason;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.UpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("LAST_READ_MESSAGE_INDEX")]
			public static global::Twilio.Conversations.IParticipant.UpdateReason LastReadMessageIndex {
				get {
					const string __id = "LAST_READ_MESSAGE_INDEX.Lcom/twilio/conversations/Participant$UpdateReason;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.UpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("LAST_READ_TIMESTAMP")]
			public static global::Twilio.Conversations.IParticipant.UpdateReason LastReadTimestamp {
				get {
					const string __id = "LAST_READ_TIMESTAMP.Lcom/twilio/conversations/Participant$UpdateReason;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.UpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Participant$UpdateReason", typeof (global::Twilio.Conversations.IParticipant.UpdateReason));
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

			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				[global::Android.Runtime.RegisterAttribute ("getValue", "()I", "")]
				get {
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("fromInt", "(I)Lcom/twilio/conversations/Participant$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IParticipant.UpdateReason FromInt (int value)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/Participant$UpdateReason;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IParticipant.UpdateReason ValueOf (string name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Participant$UpdateReason;", __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/twilio/conversations/Participant$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IParticipant.UpdateReason[] Values ()
			{
				return (global::Twilio.Conversations.IParticipant.UpdateReason[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/conversations/Participant$UpdateReason;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IParticipant.UpdateReason));
			}
		}

		[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/Participant$Type", DoNotGenerateAcw=true)]
		public sealed class Type : global::Java.Lang.Enum {

			[global::Android.Runtime.RegisterAttribute ("CHAT")]
			public static global::Twilio.Conversations.IParticipant.Type Chat {
				get {
					const string __id = "CHAT.Lcom/twilio/conversations/Participant$Type;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("OTHER")]
			public static global::Twilio.Conversations.IParticipant.Type Other {
				get {
					const string __id = "OTHER.Lcom/twilio/conversations/Participant$Type;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("SMS")]
			public static global::Twilio.Conversations.IParticipant.Type Sms {
				get {
					const string __id = "SMS.Lcom/twilio/conversations/Participant$Type;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("UNSET")]
			public static global::Twilio.Conversations.IParticipant.Type Unset {
				get {
					const string __id = "UNSET.Lcom/twilio/conversations/Participant$Type;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("WHATSAPP")]
			public static global::Twilio.Conversations.IParticipant.Type Whatsapp {
				get {
					const string __id = "WHATSAPP.Lcom/twilio/conversations/Participant$Type;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.Type> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Participant$Type", typeof (global::Twilio.Conversations.IParticipant.Type));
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

			internal Type (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				[global::Android.Runtime.RegisterAttribute ("getValue", "()I", "")]
				get {
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("fromInt", "(I)Lcom/twilio/conversations/Participant$Type;", "")]
			public static unsafe global::Twilio.Conversations.IParticipant.Type FromInt (int value)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/Participant$Type;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant$Type;", "")]
			public static unsafe global::Twilio.Conversations.IParticipant.Type ValueOf (string name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Participant$Type;", __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant.Type> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/twilio/conversations/Participant$Type;", "")]
			public static unsafe global::Twilio.Conversations.IParticipant.Type[] Values ()
			{
				return (global::Twilio.Conversations.IParticipant.Type[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/conversations/Participant$Type;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IParticipant.Type));
			}
		}

		JsonAttributes Attributes {
			[Register ("getAttributes", "()Lcom/twilio/conversations/Attributes;", "GetGetAttributesHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		IConversation? Conversation {
			[Register ("getConversation", "()Lcom/twilio/conversations/Conversation;", "GetGetConversationHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string DateCreated {
			[Register ("getDateCreated", "()Ljava/lang/String;", "GetGetDateCreatedHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		Java.Util.Date? DateCreatedAsDate {
			[Register ("getDateCreatedAsDate", "()Ljava/util/Date;", "GetGetDateCreatedAsDateHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string DateUpdated {
			[Register ("getDateUpdated", "()Ljava/lang/String;", "GetGetDateUpdatedHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		Java.Util.Date? DateUpdatedAsDate {
			[Register ("getDateUpdatedAsDate", "()Ljava/util/Date;", "GetGetDateUpdatedAsDateHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? Identity {
			[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		Java.Lang.Long? LastReadMessageIndex {
			[Register ("getLastReadMessageIndex", "()Ljava/lang/Long;", "GetGetLastReadMessageIndexHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? LastReadTimestamp {
			[Register ("getLastReadTimestamp", "()Ljava/lang/String;", "GetGetLastReadTimestampHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		IParticipant.Type ParticipantType {
			[Register ("getType", "()Lcom/twilio/conversations/Participant$Type;", "GetGetTypeHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string Sid {
			[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
			get;
		}

		[Register ("getAndSubscribeUser", "(Lcom/twilio/conversations/CallbackListener;)V", "GetGetAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		void GetAndSubscribeUser (global::Twilio.Conversations.ICallbackListener? p0);

		[Register ("remove", "(Lcom/twilio/conversations/StatusListener;)V", "GetRemove_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		void Remove (global::Twilio.Conversations.IStatusListener? p0);

		[Register ("setAttributes", "(Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V", "GetSetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		void SetAttributes (global::Twilio.Conversations.JsonAttributes p0, global::Twilio.Conversations.IStatusListener? p1);

	}
}
