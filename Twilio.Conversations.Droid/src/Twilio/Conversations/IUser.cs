using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='User']"
	[Register ("com/twilio/conversations/User", "", "Twilio.Conversations.IUserInvoker")]
	public partial interface IUser : IJavaObject, IJavaPeerable {

		[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/User$UpdateReason", DoNotGenerateAcw=true)]
		public sealed class UpdateReason : global::Java.Lang.Enum {

			[global::Android.Runtime.RegisterAttribute ("ATTRIBUTES")]
			public static global::Twilio.Conversations.IUser.UpdateReason Attributes {
				get {
					const string __id = "ATTRIBUTES.Lcom/twilio/conversations/User$UpdateReason;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("FRIENDLY_NAME")]
			public static global::Twilio.Conversations.IUser.UpdateReason FriendlyName {
				get {
					const string __id = "FRIENDLY_NAME.Lcom/twilio/conversations/User$UpdateReason;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("REACHABILITY_NOTIFIABLE")]
			public static global::Twilio.Conversations.IUser.UpdateReason ReachabilityNotifiable {
				get {
					const string __id = "REACHABILITY_NOTIFIABLE.Lcom/twilio/conversations/User$UpdateReason;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.RegisterAttribute ("REACHABILITY_ONLINE")]
			public static global::Twilio.Conversations.IUser.UpdateReason ReachabilityOnline {
				get {
					const string __id = "REACHABILITY_ONLINE.Lcom/twilio/conversations/User$UpdateReason;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/User$UpdateReason", typeof (global::Twilio.Conversations.IUser.UpdateReason));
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

			[global::Android.Runtime.RegisterAttribute ("fromInt", "(I)Lcom/twilio/conversations/User$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IUser.UpdateReason FromInt (int value)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/User$UpdateReason;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/User$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IUser.UpdateReason ValueOf (string name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/User$UpdateReason;", __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IUser.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/twilio/conversations/User$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IUser.UpdateReason[] Values ()
			{
				return (global::Twilio.Conversations.IUser.UpdateReason[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/conversations/User$UpdateReason;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IUser.UpdateReason));
			}
		}

		string? Identity {
			[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler:Twilio.Conversations.IUserInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? FriendlyName {
			[Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler:Twilio.Conversations.IUserInvoker, Twilio.Conversations.Droid")]
			get;
		}

		bool IsOnline {
			[Register ("isOnline", "()Z", "GetIsOnlineHandler:Twilio.Conversations.IUserInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Twilio.Conversations.JsonAttributes? Attributes {
			[Register ("getAttributes", "()Lcom/twilio/conversations/Attributes;", "GetGetAttributesHandler:Twilio.Conversations.IUserInvoker, Twilio.Conversations.Droid")]
			get;
		}

	}

	[global::Android.Runtime.Register ("com/twilio/conversations/User", DoNotGenerateAcw=true)]
	internal partial class IUserInvoker : global::Java.Lang.Object, global::Twilio.Conversations.IUser {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/User", typeof (IUserInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IUserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public unsafe string? Identity {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getIdentity.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? FriendlyName {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getFriendlyName.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsOnline {
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isOnline.()Z", this, null);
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
