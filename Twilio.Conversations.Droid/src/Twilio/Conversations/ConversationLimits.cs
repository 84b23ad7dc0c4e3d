/*
 * Wraps an existing Java object of class com/twilio/conversations/ConversationLimits so managed
 * code can read its integer limits and string lists, and can ask it for a modified copy. Each
 * member finds a Java method by name and JNI signature through the shared static _members table
 * and invokes it non-virtually on the wrapped instance. Returned Java lists are wrapped as
 * JavaList<string>, which takes over the local reference. Copy does the reverse: it turns managed
 * lists into local JNI handles, passes them with three integers, and frees those handles
 * afterwards.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Twilio.Conversations {
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced, so this type can only
	/// wrap instances that already exist on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationLimits", DoNotGenerateAcw=true)]
	public sealed class ConversationLimits : global::Java.Lang.Object {

		/// <summary>
		/// Gives the JNI handle of the Java class that _members resolved from the registered class
		/// name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The transfer value tells the base class whether this wrapper takes ownership of
		/// javaReference. No public constructor exists, so instances come from Java references such
		/// as the one Copy returns.
		/// </summary>
		internal ConversationLimits (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Keyed by the Java class name and the managed type. Every __id string below is
		/// "name.signature" and is looked up in this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationLimits", typeof (ConversationLimits));

		[Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			const string __id = "component1.()I";
			// A non-virtual call runs ConversationLimits' own method, and the Java int comes back
			// unchanged.
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}


		[Register ("component2", "()I", "")]
		public unsafe int Component2 ()
		{
			const string __id = "component2.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}


		[Register ("component3", "()I", "")]
		public unsafe int Component3 ()
		{
			const string __id = "component3.()I";
			return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		}


		[Register ("component4", "()Ljava/util/List;", "")]
		public unsafe IList<string> Component4 ()
		{
			const string __id = "component4.()Ljava/util/List;";
			// TransferLocalRef hands the local reference to the returned wrapper, so nothing here
			// deletes it.
			return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}


		[Register ("component5", "()Ljava/util/List;", "")]
		public unsafe IList<string> Component5 ()
		{
			const string __id = "component5.()Ljava/util/List;";
			return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}


		[Register ("copy", "(IIILjava/util/List;Ljava/util/List;)Lcom/twilio/conversations/ConversationLimits;", "")]
		public unsafe global::Twilio.Conversations.ConversationLimits Copy (int mediaAttachmentsCountLimit, int mediaAttachmentSizeLimitInMb, int mediaAttachmentsTotalSizeLimitInMb, IList<string> emailBodiesAllowedContentTypes, IList<string> emailHistoriesAllowedContentTypes)
		{
			const string __id = "copy.(IIILjava/util/List;Ljava/util/List;)Lcom/twilio/conversations/ConversationLimits;";
			// Each ToLocalJniHandle call creates a new local reference. The finally block deletes
			// both, even when the Java call throws.
			IntPtr native_emailBodiesAllowedContentTypes = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (emailBodiesAllowedContentTypes);
			IntPtr native_emailHistoriesAllowedContentTypes = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (emailHistoriesAllowedContentTypes);
			try {
				// The five slots follow the order of the (IIILjava/util/List;Ljava/util/List;)
				// signature. Swapping any two would send values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (mediaAttachmentsCountLimit);
				__args [1] = new JniArgumentValue (mediaAttachmentSizeLimitInMb);
				__args [2] = new JniArgumentValue (mediaAttachmentsTotalSizeLimitInMb);
				__args [3] = new JniArgumentValue (native_emailBodiesAllowedContentTypes);
				__args [4] = new JniArgumentValue (native_emailHistoriesAllowedContentTypes);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference as a ConversationLimits and lets that wrapper own
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationLimits> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_emailBodiesAllowedContentTypes);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_emailHistoriesAllowedContentTypes);
				// Keeps the managed lists reachable until the Java call and the handle cleanup
				// have finished.
				GC.KeepAlive (emailBodiesAllowedContentTypes);
				GC.KeepAlive (emailHistoriesAllowedContentTypes);
			}
		}


		public unsafe global::System.Collections.Generic.IList<string> EmailBodiesAllowedContentTypes {
			[Register ("getEmailBodiesAllowedContentTypes", "()Ljava/util/List;", "")]
			get {
				const string __id = "getEmailBodiesAllowedContentTypes.()Ljava/util/List;";
				// Uses the same pattern as the component list methods: a non-virtual call, then a
				// JavaList wrapper that owns the result reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<string> EmailHistoriesAllowedContentTypes {
			[Register ("getEmailHistoriesAllowedContentTypes", "()Ljava/util/List;", "")]
			get {
				const string __id = "getEmailHistoriesAllowedContentTypes.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int MediaAttachmentSizeLimitInMb {
			[Register ("getMediaAttachmentSizeLimitInMb", "()I", "")]
			get {
				const string __id = "getMediaAttachmentSizeLimitInMb.()I";
				// The integer getters return the Java int directly, with no range check or
				// conversion.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe int MediaAttachmentsCountLimit {
			[Register ("getMediaAttachmentsCountLimit", "()I", "")]
			get {
				const string __id = "getMediaAttachmentsCountLimit.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe int MediaAttachmentsTotalSizeLimitInMb {
			[Register ("getMediaAttachmentsTotalSizeLimitInMb", "()I", "")]
			get {
				const string __id = "getMediaAttachmentsTotalSizeLimitInMb.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

	}
}
