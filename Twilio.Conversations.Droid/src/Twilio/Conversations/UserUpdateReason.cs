/*
 * Represents the Java enum User$UpdateReason in managed code as a sealed class with four
 * constants: ATTRIBUTES, FRIENDLY_NAME, REACHABILITY_NOTIFIABLE and REACHABILITY_ONLINE. Each
 * constant, the Value getter and the FromInt, ValueOf and Values helpers make a JNI call through
 * the one static _members table. The returned reference is turned into a managed peer. The shape
 * matches Participant$UpdateReason except for the Java class name and the constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/User$UpdateReason", DoNotGenerateAcw=true)]
	public sealed class UserUpdateReason : global::Java.Lang.Enum {

		/// <summary>
		/// Shares the C# name Attributes with ParticipantUpdateReason.Attributes, but the key names
		/// User$UpdateReason, so the two are different Java objects.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ATTRIBUTES")]
		public static global::Twilio.Conversations.UserUpdateReason Attributes {
			get {
				const string __id = "ATTRIBUTES.Lcom/twilio/conversations/User$UpdateReason;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.UserUpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.RegisterAttribute ("FRIENDLY_NAME")]
		public static global::Twilio.Conversations.UserUpdateReason FriendlyName {
			get {
				const string __id = "FRIENDLY_NAME.Lcom/twilio/conversations/User$UpdateReason;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.UserUpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The managed name drops the underscore; the Java field read is REACHABILITY_NOTIFIABLE,
		/// exactly as in the key string.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("REACHABILITY_NOTIFIABLE")]
		public static global::Twilio.Conversations.UserUpdateReason ReachabilityNotifiable {
			get {
				const string __id = "REACHABILITY_NOTIFIABLE.Lcom/twilio/conversations/User$UpdateReason;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.UserUpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Read fresh from the Java static field on every access through the shared table, like the
		/// other constants.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("REACHABILITY_ONLINE")]
		public static global::Twilio.Conversations.UserUpdateReason ReachabilityOnline {
			get {
				const string __id = "REACHABILITY_ONLINE.Lcom/twilio/conversations/User$UpdateReason;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.UserUpdateReason> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The Java class handle used for static field and method lookups; ThresholdClass below
		/// returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// All members of this class resolve through this table by "name.signature" keys. A typo in
		/// any key string only fails at run time, when JNI cannot find the member.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/User$UpdateReason", typeof (global::Twilio.Conversations.UserUpdateReason));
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
		/// Used by the runtime to wrap an existing Java reference. Being internal, it keeps managed
		/// code from minting new constants.
		/// </summary>
		internal UserUpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Returns the int that Java's getValue reports for this constant. The instance call passes
		/// null because getValue has no parameters.
		/// </summary>
		public unsafe int Value {
			[global::Android.Runtime.RegisterAttribute ("getValue", "()I", "")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
			}
		}

		/// <summary>
		/// One JniArgumentValue carries the int to Java's static fromInt. The reference it returns
		/// is owned by GetObject, and the ! adds no runtime check.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("fromInt", "(I)Lcom/twilio/conversations/User$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.UserUpdateReason FromInt (int value)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/User$UpdateReason;", __args);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.UserUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/User$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.UserUpdateReason ValueOf (string name)
		{
			// NewString creates a Java local reference for name, which the finally block always
			// releases, whether valueOf returns a constant or throws for an unknown name.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/User$UpdateReason;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.UserUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// The result is cast from the array that GetArray builds from Java's values().
		/// TransferLocalRef lets GetArray release the Java array reference, and every call yields a
		/// new managed array.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("values", "()[Lcom/twilio/conversations/User$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.UserUpdateReason[] Values ()
		{
			return (global::Twilio.Conversations.UserUpdateReason[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/twilio/conversations/User$UpdateReason;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.UserUpdateReason));
		}
	}
}
