/*
 * Wraps the Java class com/twilio/conversations/DetailedDeliveryReceipt so managed code can read a
 * receipt's ids, timestamps, error code and status through JNI. Each property getter looks up its
 * Java method by a name-and-signature key in the shared static _members table, invokes it on this
 * object, and converts the returned local reference into a managed string or wrapper. Each getter
 * also has a lazily built static delegate and a static n_ method, named through its Register
 * attribute, which carry calls made from Java on a managed subclass back to the overriding
 * property. The nested DeliveryStatus wraps the Java enum the same way.
 */
using Android.Runtime;
using Com.Twilio.Util;
using Java.Interop;
using Java.Lang;
using System;
using System.Text;

namespace Twilio.Conversations {
	[Register ("com/twilio/conversations/DetailedDeliveryReceipt", DoNotGenerateAcw = true)]
	public class DetailedDeliveryReceipt : global::Java.Lang.Object {

		/// <summary>
		/// Shared lookup table for this Java class: it ties the JNI type name to the managed type
		/// and resolves the method and field ids named by the __id strings below, so every getter
		/// goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/DetailedDeliveryReceipt", typeof (DetailedDeliveryReceipt));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through _members; internal, so it can be read
		/// only inside this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the same static table to the base Java.Lang.Object, which uses it for member
		/// lookups on this type; hidden from debugger and editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type that the runtime
		/// compares an instance against when it decides how to dispatch a call on it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether this wrapper takes over the given
		/// JNI reference. There is no public constructor, so outside code gets receipts from Java
		/// rather than building them.
		/// </summary>
		protected DetailedDeliveryReceipt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getChannelMessageSid; static, so one
		/// delegate serves every instance.
		/// </summary>
		private static Delegate cb_getChannelMessageSid;
		/// <summary>
		/// Builds the delegate around n_GetChannelMessageSid on the first request only and returns
		/// the cached one afterwards.
		/// </summary>
		private static Delegate GetGetChannelMessageSidHandler ()
		{
			if (cb_getChannelMessageSid is null)
				cb_getChannelMessageSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannelMessageSid);
			return cb_getChannelMessageSid;
		}

		/// <summary>
		/// Runs when Java calls getChannelMessageSid on an object whose managed peer overrides
		/// ChannelMessageSid.
		/// </summary>
		private static IntPtr n_GetChannelMessageSid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the receiver reference belongs to the JNI call frame and must
			// not be released here; the ! asserts that a managed peer exists.
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a Java string from the managed value, and that handle is what Java
			// receives as the method result.
			return JNIEnv.NewString (__this.ChannelMessageSid);
		}

		public virtual unsafe string ChannelMessageSid {
			[Register ("getChannelMessageSid", "()Ljava/lang/String;", "GetGetChannelMessageSidHandler")]
			get {
				const string __id = "getChannelMessageSid.()Ljava/lang/String;";
				// The key joins the method name with its JNI signature; _members resolves the
				// method id and invokes it with no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef: GetString copies the Java string into a managed string and
				// deletes the local reference, so repeated reads do not accumulate local
				// references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getConversationSid;
		private static Delegate GetGetConversationSidHandler ()
		{
			if (cb_getConversationSid is null)
				cb_getConversationSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConversationSid);
			return cb_getConversationSid;
		}

		private static IntPtr n_GetConversationSid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ConversationSid);
		}

		/// <summary>
		/// Same round trip as ChannelMessageSid, for the conversation's id.
		/// </summary>
		public virtual unsafe string ConversationSid {
			[Register ("getConversationSid", "()Ljava/lang/String;", "GetGetConversationSidHandler")]
			get {
				const string __id = "getConversationSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getDateCreatedAsDate;
		private static Delegate GetGetDateCreatedAsDateHandler ()
		{
			if (cb_getDateCreatedAsDate is null)
				cb_getDateCreatedAsDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateCreatedAsDate);
			return cb_getDateCreatedAsDate;
		}

		private static IntPtr n_GetDateCreatedAsDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a local reference to the Date object behind the managed
			// wrapper.
			return JNIEnv.ToLocalJniHandle (__this.DateCreatedAsDate);
		}

		/// <summary>
		/// Returns a Java.Util.Date wrapper rather than a System.DateTime, so callers convert it
		/// themselves.
		/// </summary>
		public virtual unsafe global::Java.Util.Date DateCreatedAsDate {
			[Register ("getDateCreatedAsDate", "()Ljava/util/Date;", "GetGetDateCreatedAsDateHandler")]
			get {
				const string __id = "getDateCreatedAsDate.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject with TransferLocalRef takes over the returned local reference and
				// produces the managed Date wrapper for it.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getDateUpdatedAsDate;
		private static Delegate GetGetDateUpdatedAsDateHandler ()
		{
			if (cb_getDateUpdatedAsDate is null)
				cb_getDateUpdatedAsDate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateUpdatedAsDate);
			return cb_getDateUpdatedAsDate;
		}

		private static IntPtr n_GetDateUpdatedAsDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DateUpdatedAsDate);
		}

		/// <summary>
		/// Same conversion path as DateCreatedAsDate, for the update time.
		/// </summary>
		public virtual unsafe global::Java.Util.Date DateUpdatedAsDate {
			[Register ("getDateUpdatedAsDate", "()Ljava/util/Date;", "GetGetDateUpdatedAsDateHandler")]
			get {
				const string __id = "getDateUpdatedAsDate.()Ljava/util/Date;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getErrorCode;
		private static Delegate GetGetErrorCodeHandler ()
		{
			if (cb_getErrorCode is null)
				cb_getErrorCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetErrorCode);
			return cb_getErrorCode;
		}

		private static int n_GetErrorCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ErrorCode;
		}

		public virtual unsafe int ErrorCode {
			[Register ("getErrorCode", "()I", "GetGetErrorCodeHandler")]
			get {
				const string __id = "getErrorCode.()I";
				// The Int32 invoke returns the Java int directly, so there is no reference to
				// release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		private static Delegate cb_getMessageSid;
		private static Delegate GetGetMessageSidHandler ()
		{
			if (cb_getMessageSid is null)
				cb_getMessageSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageSid);
			return cb_getMessageSid;
		}

		private static IntPtr n_GetMessageSid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MessageSid);
		}

		/// <summary>
		/// MessageSid, ParticipantSid and Sid below repeat the string round trip used by
		/// ChannelMessageSid, each bound to its own Java getter.
		/// </summary>
		public virtual unsafe string MessageSid {
			[Register ("getMessageSid", "()Ljava/lang/String;", "GetGetMessageSidHandler")]
			get {
				const string __id = "getMessageSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getParticipantSid;
		private static Delegate GetGetParticipantSidHandler ()
		{
			if (cb_getParticipantSid is null)
				cb_getParticipantSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParticipantSid);
			return cb_getParticipantSid;
		}

		private static IntPtr n_GetParticipantSid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ParticipantSid);
		}

		public virtual unsafe string ParticipantSid {
			[Register ("getParticipantSid", "()Ljava/lang/String;", "GetGetParticipantSidHandler")]
			get {
				const string __id = "getParticipantSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getSid;
		private static Delegate GetGetSidHandler ()
		{
			if (cb_getSid is null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSid);
			return cb_getSid;
		}

		private static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Sid);
		}

		public virtual unsafe string Sid {
			[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler")]
			get {
				const string __id = "getSid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate cb_getStatus;
		private static Delegate GetGetStatusHandler ()
		{
			if (cb_getStatus is null)
				cb_getStatus = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStatus);
			return cb_getStatus;
		}

		private static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The override's DeliveryStatus wrapper is handed back to Java as a local reference to
			// its Java enum constant.
			return JNIEnv.ToLocalJniHandle (__this.Status);
		}

		/// <summary>
		/// Returns the enum as a DeliveryStatus wrapper object, not as an int; use its Value
		/// property for the number.
		/// </summary>
		public virtual unsafe global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus Status {
			[Register ("getStatus", "()Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;", "GetGetStatusHandler")]
			get {
				const string __id = "getStatus.()Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wrapper for the nested Java enum; it is sealed and its constructor is internal, so code
		/// outside this assembly gets instances only from Java.
		/// </summary>
		[Register ("com/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus", DoNotGenerateAcw = true)]
		public sealed class DeliveryStatus : global::Java.Lang.Enum {
			/// <summary>
			/// Separate peer table keyed by the nested class name with its $ separator, independent
			/// of the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus", typeof (DeliveryStatus));

			/// <summary>
			/// Six constants are exposed, Delivered, Failed, Queued, Read, Sent and Undelivered,
			/// and each is read the same way.
			/// </summary>
			[Register ("DELIVERED")]
			public static global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus Delivered {
				// Every read fetches the static field through JNI again and wraps the returned
				// local reference; this property keeps no managed copy.
				get {
					const string __id = "DELIVERED.Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FAILED")]
			public static global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus Failed {
				get {
					const string __id = "FAILED.Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("QUEUED")]
			public static global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus Queued {
				get {
					const string __id = "QUEUED.Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("READ")]
			public static global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus Read {
				get {
					const string __id = "READ.Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SENT")]
			public static global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus Sent {
				get {
					const string __id = "SENT.Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("UNDELIVERED")]
			public static global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus Undelivered {
				get {
					const string __id = "UNDELIVERED.Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal DeliveryStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// No connector string is given, so Java has no path back into managed code for this
			/// getter; the number comes from the Java enum's getValue.
			/// </summary>
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			/// <summary>
			/// Maps an int to its enum constant on the Java side; what an unmatched int yields is
			/// decided by the Java method.
			/// </summary>
			[Register ("fromInt", "(I)Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;", "")]
			public static unsafe global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
				// The single int argument is passed in a one-element array allocated on the stack.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;", "")]
			public static unsafe global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
				// Builds a Java string from name for the call; the finally block deletes that
				// local reference even when the Java call throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;", "")]
			public static unsafe global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the returned Java array into a managed array of DeliveryStatus
				// wrappers and takes over the array's local reference.
				return (global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.DetailedDeliveryReceipt.DeliveryStatus));
			}
		}
	}
}
