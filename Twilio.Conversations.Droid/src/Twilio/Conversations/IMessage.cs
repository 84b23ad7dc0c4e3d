using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Message']"
	[Register ("com/twilio/conversations/Message", "", "Twilio.Conversations.IMessageInvoker")]
	public partial interface IMessage : IJavaObject, IJavaPeerable {

		[Register ("com/twilio/conversations/Message$UpdateReason", DoNotGenerateAcw = true)]
		public sealed class UpdateReason : Java.Lang.Enum {
			[Register ("ATTRIBUTES")]
			public static global::Twilio.Conversations.IMessage.UpdateReason Attributes {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage.UpdateReason> (_members.StaticFields.GetObjectValue ("ATTRIBUTES.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("BODY")]
			public static global::Twilio.Conversations.IMessage.UpdateReason Body {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage.UpdateReason> (_members.StaticFields.GetObjectValue ("BODY.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("DELIVERY_RECEIPT")]
			public static global::Twilio.Conversations.IMessage.UpdateReason DeliveryReceipt {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage.UpdateReason> (_members.StaticFields.GetObjectValue ("DELIVERY_RECEIPT.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SUBJECT")]
			public static global::Twilio.Conversations.IMessage.UpdateReason Subject {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage.UpdateReason> (_members.StaticFields.GetObjectValue ("SUBJECT.Lcom/twilio/conversations/Message$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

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
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/sdk/issues/17433")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			[Register ("fromInt", "(I)Lcom/twilio/conversations/Message$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IMessage.UpdateReason FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/conversations/Message$UpdateReason;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Message$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IMessage.UpdateReason ValueOf (string name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Message$UpdateReason;", __args);
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IMessage.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/twilio/conversations/Message$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IMessage.UpdateReason[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/conversations/Message$UpdateReason;";
				return (global::Twilio.Conversations.IMessage.UpdateReason[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IMessage.UpdateReason));
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Message$UpdateReason", typeof (UpdateReason));
		}

		string? Sid {
			[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		long MessageIndex {
			[Register ("getMessageIndex", "()J", "GetGetMessageIndexHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? Body {
			[Register ("getBody", "()Ljava/lang/String;", "GetGetBodyHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? Author {
			[Register ("getAuthor", "()Ljava/lang/String;", "GetGetAuthorHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? DateCreated {
			[Register ("getDateCreated", "()Ljava/lang/String;", "GetGetDateCreatedHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? ConversationSid {
			[Register ("getConversationSid", "()Ljava/lang/String;", "GetGetConversationSidHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? ParticipantSid {
			[Register ("getParticipantSid", "()Ljava/lang/String;", "GetGetParticipantSidHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Twilio.Conversations.IParticipant? Participant {
			[Register ("getParticipant", "()Lcom/twilio/conversations/Participant;", "GetGetParticipantHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Twilio.Conversations.IConversation? Conversation {
			[Register ("getConversation", "()Lcom/twilio/conversations/Conversation;", "GetGetConversationHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Twilio.Conversations.JsonAttributes? Attributes {
			[Register ("getAttributes", "()Lcom/twilio/conversations/Attributes;", "GetGetAttributesHandler:Twilio.Conversations.IMessageInvoker, Twilio.Conversations.Droid")]
			get;
		}

	}

	[global::Android.Runtime.Register ("com/twilio/conversations/Message", DoNotGenerateAcw=true)]
	internal partial class IMessageInvoker : global::Java.Lang.Object, global::Twilio.Conversations.IMessage {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Message", typeof (IMessageInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IMessageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public unsafe string? Sid {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getSid.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe long MessageIndex {
			get {
				return _members.InstanceMethods.InvokeAbstractInt64Method ("getMessageIndex.()J", this, null);
			}
		}

		public unsafe string? Body {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getBody.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? Author {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getAuthor.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? DateCreated {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getDateCreated.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? ConversationSid {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getConversationSid.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? ParticipantSid {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getParticipantSid.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Twilio.Conversations.IParticipant? Participant {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getParticipant.()Lcom/twilio/conversations/Participant;", this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IParticipant> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Twilio.Conversations.IConversation? Conversation {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getConversation.()Lcom/twilio/conversations/Conversation;", this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Twilio.Conversations.JsonAttributes? Attributes {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getAttributes.()Lcom/twilio/conversations/Attributes;", this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
