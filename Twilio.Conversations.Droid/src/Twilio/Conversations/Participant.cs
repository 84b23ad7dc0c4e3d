/*
 * Lets managed code use a Java object that implements the Participant interface as an
 * IParticipant, and lets Java calls reach a managed IParticipant. For calls out to Java, each
 * property or method looks up its JNI method ID the first time it is used and stores it in a
 * per-instance id_ field. The lookup runs against class_ref, the object's concrete class, and the
 * call goes through JNIEnv; the returned local reference becomes a managed string or peer object.
 * For calls in from Java, each Register attribute names a static Get...Handler that builds and
 * caches a delegate to an n_ method. That method finds the managed IParticipant behind the Java
 * receiver, forwards to the matching member, and converts the result back to a JNI handle. The
 * constructor must finish before any member is used, because every lookup depends on the class_ref
 * it creates; Dispose releases that reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Twilio.Conversations
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']"
	[Register ("com/twilio/conversations/Participant", DoNotGenerateAcw=true)]
	internal class IParticipantInvoker : Java.Lang.Object, IParticipant {

		/// <summary>
		/// Static peer table keyed to the Java interface name and shared by all instances; it
		/// supplies java_class_ref, JniPeerMembers and ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Participant", typeof (IParticipantInvoker));

		static IntPtr java_class_ref {
			// This is the interface class, used only by Validate for the instance-of check;
			// per-object method lookups use class_ref instead.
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
			// Returns the concrete runtime class of the wrapped object rather than the interface
			// class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. It is created in the
		/// constructor, is the class every id_ lookup resolves against, and is freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IParticipant GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the managed peer for a JNI handle; transfer says whether the peer takes over
			// the caller's reference.
			return global::Java.Lang.Object.GetObject<IParticipant> (handle, transfer)!;
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor receives the handle. A handle whose object does not
			// implement the interface fails here with both class names in the message, instead of
			// producing a wrapper whose later method lookups would fail.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				                            JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.Participant"));
			}
			return handle;
		}

		public IParticipantInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference, which is valid only until the current native
			// frame returns. It is promoted to a global reference and the local one is deleted at
			// once, so the class stays usable for later calls without filling the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset that follows make a second Dispose a no-op instead of
			// deleting the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Cached method ID for getAttributes, zero until Attributes is first read. Every other id_
		/// field follows the same lazy pattern.
		/// </summary>
		IntPtr id_getAttributes;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getAttributes' and count(parameter)=0]"
		[Register ("getAttributes", "()Lcom/twilio/conversations/Attributes;", "GetGetAttributesHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe JsonAttributes Attributes {
			get {
				// The lookup runs once per instance and takes no lock; if two threads race, both
				// simply perform the lookup.
				if (id_getAttributes == IntPtr.Zero)
					id_getAttributes = JNIEnv.GetMethodID (class_ref, "getAttributes", "()Lcom/twilio/conversations/Attributes;");
				// TransferLocalRef gives the local reference returned by CallObjectMethod to the
				// new peer, so no DeleteLocalRef is needed here.
				return global::Java.Lang.Object.GetObject<JsonAttributes> (JNIEnv.CallObjectMethod (Handle, id_getAttributes), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getConversation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getConversation' and count(parameter)=0]"
		[Register ("getConversation", "()Lcom/twilio/conversations/Conversation;", "GetGetConversationHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe IConversation? Conversation {
			get {
				if (id_getConversation == IntPtr.Zero)
					id_getConversation = JNIEnv.GetMethodID (class_ref, "getConversation", "()Lcom/twilio/conversations/Conversation;");
				// The result is a peer typed as IConversation, which is declared nullable here.
				return global::Java.Lang.Object.GetObject<IConversation> (JNIEnv.CallObjectMethod (Handle, id_getConversation), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getDateCreated;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getDateCreated' and count(parameter)=0]"
		[Register ("getDateCreated", "()Ljava/lang/String;", "GetGetDateCreatedHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe string DateCreated {
			get {
				if (id_getDateCreated == IntPtr.Zero)
					id_getDateCreated = JNIEnv.GetMethodID (class_ref, "getDateCreated", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string and, under
				// TransferLocalRef, releases the local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDateCreated), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getDateCreatedAsDate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getDateCreatedAsDate' and count(parameter)=0]"
		[Register ("getDateCreatedAsDate", "()Ljava/util/Date;", "GetGetDateCreatedAsDateHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe Java.Util.Date? DateCreatedAsDate {
			get {
				if (id_getDateCreatedAsDate == IntPtr.Zero)
					id_getDateCreatedAsDate = JNIEnv.GetMethodID (class_ref, "getDateCreatedAsDate", "()Ljava/util/Date;");
				// Returns a java.util.Date peer from a separate Java call; it is not parsed from
				// DateCreated.
				return global::Java.Lang.Object.GetObject<Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getDateCreatedAsDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getDateUpdated;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getDateUpdated' and count(parameter)=0]"
		[Register ("getDateUpdated", "()Ljava/lang/String;", "GetGetDateUpdatedHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe string DateUpdated {
			get {
				if (id_getDateUpdated == IntPtr.Zero)
					id_getDateUpdated = JNIEnv.GetMethodID (class_ref, "getDateUpdated", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDateUpdated), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getDateUpdatedAsDate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getDateUpdatedAsDate' and count(parameter)=0]"
		[Register ("getDateUpdatedAsDate", "()Ljava/util/Date;", "GetGetDateUpdatedAsDateHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe Java.Util.Date? DateUpdatedAsDate {
			get {
				if (id_getDateUpdatedAsDate == IntPtr.Zero)
					id_getDateUpdatedAsDate = JNIEnv.GetMethodID (class_ref, "getDateUpdatedAsDate", "()Ljava/util/Date;");
				return global::Java.Lang.Object.GetObject<Java.Util.Date> (JNIEnv.CallObjectMethod (Handle, id_getDateUpdatedAsDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getIdentity;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getIdentity' and count(parameter)=0]"
		[Register ("getIdentity", "()Ljava/lang/String;", "GetGetIdentityHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe string? Identity {
			get {
				if (id_getIdentity == IntPtr.Zero)
					id_getIdentity = JNIEnv.GetMethodID (class_ref, "getIdentity", "()Ljava/lang/String;");
				// Uses the same lookup, call and string-conversion steps as DateCreated, but for
				// getIdentity.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIdentity), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getLastReadMessageIndex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getLastReadMessageIndex' and count(parameter)=0]"
		[Register ("getLastReadMessageIndex", "()Ljava/lang/Long;", "GetGetLastReadMessageIndexHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe Java.Lang.Long? LastReadMessageIndex {
			get {
				if (id_getLastReadMessageIndex == IntPtr.Zero)
					id_getLastReadMessageIndex = JNIEnv.GetMethodID (class_ref, "getLastReadMessageIndex", "()Ljava/lang/Long;");
				// The index comes back as a boxed java.lang.Long peer, not a C# long, so callers
				// read it through that object's methods.
				return global::Java.Lang.Object.GetObject<Java.Lang.Long> (JNIEnv.CallObjectMethod (Handle, id_getLastReadMessageIndex), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getLastReadTimestamp;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getLastReadTimestamp' and count(parameter)=0]"
		[Register ("getLastReadTimestamp", "()Ljava/lang/String;", "GetGetLastReadTimestampHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe string? LastReadTimestamp {
			get {
				if (id_getLastReadTimestamp == IntPtr.Zero)
					id_getLastReadTimestamp = JNIEnv.GetMethodID (class_ref, "getLastReadTimestamp", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLastReadTimestamp), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getType' and count(parameter)=0]"
		[Register ("getType", "()Lcom/twilio/conversations/Participant$Type;", "GetGetTypeHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe IParticipant.Type ParticipantType {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Lcom/twilio/conversations/Participant$Type;");
				// The Java method is getType, but it is exposed as ParticipantType; the Java enum
				// value arrives as a peer of the nested IParticipant.Type class.
				return global::Java.Lang.Object.GetObject<IParticipant.Type> (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getSid;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getSid' and count(parameter)=0]"
		[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe string Sid {
			get {
				if (id_getSid == IntPtr.Zero)
					id_getSid = JNIEnv.GetMethodID (class_ref, "getSid", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSid), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='getAndSubscribeUser' and count(parameter)=1 and parameter[1][@type='com.twilio.conversations.CallbackListener&lt;com.twilio.conversations.Participant&gt;']]"
		[Register ("getAndSubscribeUser", "(Lcom/twilio/conversations/CallbackListener;)V", "GetGetAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe void GetAndSubscribeUser (global::Twilio.Conversations.ICallbackListener? p0)
		{
			if (id_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
				id_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "getAndSubscribeUser", "(Lcom/twilio/conversations/CallbackListener;)V");
			// One JValue per Java parameter, in declaration order. A null listener is passed as a
			// null reference (IntPtr.Zero); otherwise the listener's own JNI handle is passed,
			// which assumes it derives from Java.Lang.Object.
			JValue[] __args = new JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_, __args);
		}

		IntPtr id_remove_Lcom_twilio_conversations_StatusListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='com.twilio.conversations.StatusListener']]"
		[Register ("remove", "(Lcom/twilio/conversations/StatusListener;)V", "GetRemove_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe void Remove (global::Twilio.Conversations.IStatusListener? p0)
		{
			if (id_remove_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
				id_remove_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "remove", "(Lcom/twilio/conversations/StatusListener;)V");
			JValue[] __args = new JValue [1];
			// The listener is packed the same way as in GetAndSubscribeUser: null becomes
			// IntPtr.Zero, otherwise its handle is passed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_remove_Lcom_twilio_conversations_StatusListener_, __args);
		}

		IntPtr id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Participant']/method[@name='setAttributes' and count(parameter)=2 and parameter[1][@type='com.twilio.conversations.Attributes'] and parameter[2][@type='com.twilio.conversations.StatusListener']]"
		[Register ("setAttributes", "(Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V", "GetSetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IParticipantInvoker, Twilio.Conversations.Droid")]
		public unsafe void SetAttributes (global::Twilio.Conversations.JsonAttributes p0, global::Twilio.Conversations.IStatusListener? p1)
		{
			if (id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == IntPtr.Zero)
				id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNIEnv.GetMethodID (class_ref, "setAttributes", "(Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V");
			// Slot order must match the Java signature: attributes first, then the listener.
			// Swapping them would pass mismatched object types to Java.
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (Handle, id_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_, __args);
		}

		/// <summary>
		/// Static cache of the delegate Java reaches when it calls getAttributes on a managed
		/// implementation; it is shared by all instances.
		/// </summary>
		static Delegate? cb_getAttributes;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the handler name in the Attributes Register
		/// attribute when it registers native methods; the delegate is built only once.
		/// </summary>
		static Delegate GetGetAttributesHandler ()
		{
			if (cb_getAttributes == null)
				cb_getAttributes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAttributes);
			return cb_getAttributes;
		}

		static IntPtr n_GetAttributes (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because Java still owns the receiver reference.
			// ToLocalJniHandle hands back a new local reference for Java to take, or zero for a
			// null result.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Attributes);
		}
#pragma warning restore 0169

		static Delegate? cb_getConversation;
#pragma warning disable 0169
		static Delegate GetGetConversationHandler ()
		{
			if (cb_getConversation == null)
				cb_getConversation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConversation);
			return cb_getConversation;
		}

		static IntPtr n_GetConversation (IntPtr jnienv, IntPtr native__this)
		{
			// Uses the same pattern as n_GetAttributes, but returns the Conversation peer's
			// handle.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Conversation);
		}
#pragma warning restore 0169

		static Delegate? cb_getDateCreated;
#pragma warning disable 0169
		static Delegate GetGetDateCreatedHandler ()
		{
			if (cb_getDateCreated == null)
				cb_getDateCreated = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDateCreated);
			return cb_getDateCreated;
		}

		static IntPtr n_GetDateCreated (IntPtr jnienv, IntPtr native__this)
		{
			// String results go back through NewString, which builds a new Java string from the
			// managed value rather than passing a peer handle.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateCreated);
		}
#pragma warning restore 0169

		static Delegate? cb_getDateCreatedAsDate;
#pragma warning disable 0169
		static Delegate GetGetDateCreatedAsDateHandler ()
		{
			if (cb_getDateCreatedAsDate == null)
				cb_getDateCreatedAsDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDateCreatedAsDate);
			return cb_getDateCreatedAsDate;
		}

		static IntPtr n_GetDateCreatedAsDate (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the handle of the managed Date peer.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateCreatedAsDate);
		}
#pragma warning restore 0169

		static Delegate? cb_getDateUpdated;
#pragma warning disable 0169
		static Delegate GetGetDateUpdatedHandler ()
		{
			if (cb_getDateUpdated == null)
				cb_getDateUpdated = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDateUpdated);
			return cb_getDateUpdated;
		}

		static IntPtr n_GetDateUpdated (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateUpdated);
		}
#pragma warning restore 0169

		static Delegate? cb_getDateUpdatedAsDate;
#pragma warning disable 0169
		static Delegate GetGetDateUpdatedAsDateHandler ()
		{
			if (cb_getDateUpdatedAsDate == null)
				cb_getDateUpdatedAsDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDateUpdatedAsDate);
			return cb_getDateUpdatedAsDate;
		}

		static IntPtr n_GetDateUpdatedAsDate (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateUpdatedAsDate);
		}
#pragma warning restore 0169

		static Delegate? cb_getIdentity;
#pragma warning disable 0169
		static Delegate GetGetIdentityHandler ()
		{
			if (cb_getIdentity == null)
				cb_getIdentity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIdentity);
			return cb_getIdentity;
		}

		static IntPtr n_GetIdentity (IntPtr jnienv, IntPtr native__this)
		{
			// Identity is nullable, so the Java caller may receive a null string.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Identity);
		}
#pragma warning restore 0169

		static Delegate? cb_getLastReadMessageIndex;
#pragma warning disable 0169
		static Delegate GetGetLastReadMessageIndexHandler ()
		{
			if (cb_getLastReadMessageIndex == null)
				cb_getLastReadMessageIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastReadMessageIndex);
			return cb_getLastReadMessageIndex;
		}

		static IntPtr n_GetLastReadMessageIndex (IntPtr jnienv, IntPtr native__this)
		{
			// Passes the Long peer back as a handle, with no unboxing.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastReadMessageIndex);
		}
#pragma warning restore 0169

		static Delegate? cb_getLastReadTimestamp;
#pragma warning disable 0169
		static Delegate GetGetLastReadTimestampHandler ()
		{
			if (cb_getLastReadTimestamp == null)
				cb_getLastReadTimestamp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLastReadTimestamp);
			return cb_getLastReadTimestamp;
		}

		static IntPtr n_GetLastReadTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).LastReadTimestamp);
		}
#pragma warning restore 0169

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			// The enum peer returned by ParticipantType goes back as its handle.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ParticipantType);
		}
#pragma warning restore 0169

		static Delegate? cb_getSid;
#pragma warning disable 0169
		static Delegate GetGetSidHandler ()
		{
			if (cb_getSid == null)
				cb_getSid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSid);
			return cb_getSid;
		}

		static IntPtr n_GetSid (IntPtr jnienv, IntPtr native__this)
		{
			// Converts Sid to a Java string the same way as the other string getters.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Sid);
		}
#pragma warning restore 0169

		static Delegate? cb_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
		static Delegate GetGetAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_Handler ()
		{
			if (cb_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_ == null)
				cb_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_);
			return cb_getAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_;
		}

		static void n_GetAndSubscribeUser_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both the receiver and the argument are wrapped with DoNotTransfer because Java keeps
			// ownership of them for the duration of the call.
			global::Twilio.Conversations.IParticipant __this = global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Twilio.Conversations.ICallbackListener p0 = global::Java.Lang.Object.GetObject<Twilio.Conversations.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed implementation, which may itself be an IParticipantInvoker
			// that calls straight back into Java.
			__this.GetAndSubscribeUser (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_remove_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
		static Delegate GetRemove_Lcom_twilio_conversations_StatusListener_Handler ()
		{
			if (cb_remove_Lcom_twilio_conversations_StatusListener_ == null)
				cb_remove_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Remove_Lcom_twilio_conversations_StatusListener_);
			return cb_remove_Lcom_twilio_conversations_StatusListener_;
		}

		static void n_Remove_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IParticipant __this = global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener is wrapped without taking ownership, and the null-forgiving operator
			// only silences the warning.
			global::Twilio.Conversations.IStatusListener p0 = global::Java.Lang.Object.GetObject<Twilio.Conversations.IStatusListener> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Remove (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
#pragma warning disable 0169
		static Delegate GetSetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler ()
		{
			if (cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ == null)
				cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_);
			return cb_setAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_;
		}

		static void n_SetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Twilio.Conversations.IParticipant __this = global::Java.Lang.Object.GetObject<Twilio.Conversations.IParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Arguments are unwrapped in Java parameter order, attributes first and listener
			// second, to match SetAttributes.
			global::Twilio.Conversations.JsonAttributes p0 = global::Java.Lang.Object.GetObject<Twilio.Conversations.JsonAttributes> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Twilio.Conversations.IStatusListener p1 = global::Java.Lang.Object.GetObject<Twilio.Conversations.IStatusListener> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.SetAttributes (p0, p1);
		}
#pragma warning restore 0169
	}
}
