/*
 * Lets managed code call a Java object that implements the conversation builder interface through
 * IConversationsClientConversationBuilder. The constructor checks the object's type, then keeps a
 * global reference to its runtime class, which each call uses to look up and cache its method id
 * before calling through JNI. The With methods pass a value and wrap the builder Java returns,
 * while Build passes a callback listener and returns nothing. The static n_ methods run the other
 * way, turning a Java call into a call on a managed implementation, and Dispose releases the class
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='ConversationsClient.ConversationBuilder']"
	[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient$ConversationBuilder", DoNotGenerateAcw=true)]
	internal class IConversationsClientConversationBuilderInvoker : global::Java.Lang.Object, IConversationsClientConversationBuilder {

		/// <summary>
		/// Global reference to this object's runtime Java class, created in the constructor and
		/// deleted in Dispose; method ids are looked up against it, not against the interface
		/// class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so a handle is returned typed as the builder interface.
		/// </summary>
		public static new IConversationsClientConversationBuilder GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IConversationsClientConversationBuilder> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle that does not implement the interface
			// is rejected with InvalidCastException before it is wrapped; a null handle is passed
			// straight to the check.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.twilio.conversations.ConversationsClient.ConversationBuilder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleted only when set, then cleared, so calling Dispose twice does not delete the
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConversationsClientConversationBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference would vanish when the current JNI frame ends, so a global
			// copy is kept for later calls and the local one deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_build_Lcom_twilio_conversations_CallbackListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate Java uses to call Build on a managed implementation once, then
		/// returns the same one.
		/// </summary>
		static Delegate GetBuild_Lcom_twilio_conversations_CallbackListener_Handler ()
		{
			if (cb_build_Lcom_twilio_conversations_CallbackListener_ == null)
				cb_build_Lcom_twilio_conversations_CallbackListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Build_Lcom_twilio_conversations_CallbackListener_);
			return cb_build_Lcom_twilio_conversations_CallbackListener_;
		}

		static void n_Build_Lcom_twilio_conversations_CallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClientConversationBuilder __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientConversationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both references belong to the Java caller, hence DoNotTransfer; a null listener
			// reaches Build as null.
			global::Twilio.Conversations.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Build (p0);
		}
#pragma warning restore 0169

		IntPtr id_build_Lcom_twilio_conversations_CallbackListener_;
		public unsafe void Build (global::Twilio.Conversations.ICallbackListener p0)
		{
			// The method id is looked up on the first call and cached in this instance for later
			// calls.
			if (id_build_Lcom_twilio_conversations_CallbackListener_ == IntPtr.Zero)
				id_build_Lcom_twilio_conversations_CallbackListener_ = JNIEnv.GetMethodID (class_ref, "build", "(Lcom/twilio/conversations/CallbackListener;)V");
			JValue* __args = stackalloc JValue [1];
			// A null listener is sent to Java as a null reference rather than a handle.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_build_Lcom_twilio_conversations_CallbackListener_, __args);
		}

		static Delegate cb_withAttributes_Lcom_twilio_conversations_Attributes_;
#pragma warning disable 0169
		static Delegate GetWithAttributes_Lcom_twilio_conversations_Attributes_Handler ()
		{
			if (cb_withAttributes_Lcom_twilio_conversations_Attributes_ == null)
				cb_withAttributes_Lcom_twilio_conversations_Attributes_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithAttributes_Lcom_twilio_conversations_Attributes_);
			return cb_withAttributes_Lcom_twilio_conversations_Attributes_;
		}

		static IntPtr n_WithAttributes_Lcom_twilio_conversations_Attributes_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClientConversationBuilder __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientConversationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Twilio.Conversations.JsonAttributes p0 = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.JsonAttributes> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned managed builder is turned into a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.WithAttributes (p0));
		}
#pragma warning restore 0169

		IntPtr id_withAttributes_Lcom_twilio_conversations_Attributes_;
		public unsafe global::Twilio.Conversations.IConversationsClientConversationBuilder WithAttributes (global::Twilio.Conversations.JsonAttributes p0)
		{
			if (id_withAttributes_Lcom_twilio_conversations_Attributes_ == IntPtr.Zero)
				id_withAttributes_Lcom_twilio_conversations_Attributes_ = JNIEnv.GetMethodID (class_ref, "withAttributes", "(Lcom/twilio/conversations/Attributes;)Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Java returns a builder reference, which is wrapped with TransferLocalRef so the
			// wrapper owns and releases that local reference.
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientConversationBuilder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_withAttributes_Lcom_twilio_conversations_Attributes_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_withFriendlyName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithFriendlyName_Ljava_lang_String_Handler ()
		{
			if (cb_withFriendlyName_Ljava_lang_String_ == null)
				cb_withFriendlyName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithFriendlyName_Ljava_lang_String_);
			return cb_withFriendlyName_Ljava_lang_String_;
		}

		static IntPtr n_WithFriendlyName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClientConversationBuilder __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientConversationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; its reference stays with the
			// caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithFriendlyName (p0));
		}
#pragma warning restore 0169

		IntPtr id_withFriendlyName_Ljava_lang_String_;
		public unsafe global::Twilio.Conversations.IConversationsClientConversationBuilder WithFriendlyName (string p0)
		{
			if (id_withFriendlyName_Ljava_lang_String_ == IntPtr.Zero)
				id_withFriendlyName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withFriendlyName", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;");
			// The name is copied into a new Java string that must be deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Twilio.Conversations.IConversationsClientConversationBuilder __ret = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientConversationBuilder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_withFriendlyName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			// The local string reference is deleted only once the result has been wrapped; reading
			// the result does not need it.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_withUniqueName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWithUniqueName_Ljava_lang_String_Handler ()
		{
			if (cb_withUniqueName_Ljava_lang_String_ == null)
				cb_withUniqueName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithUniqueName_Ljava_lang_String_);
			return cb_withUniqueName_Ljava_lang_String_;
		}

		static IntPtr n_WithUniqueName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Twilio.Conversations.IConversationsClientConversationBuilder __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientConversationBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WithUniqueName (p0));
		}
#pragma warning restore 0169

		IntPtr id_withUniqueName_Ljava_lang_String_;
		public unsafe global::Twilio.Conversations.IConversationsClientConversationBuilder WithUniqueName (string p0)
		{
			if (id_withUniqueName_Ljava_lang_String_ == IntPtr.Zero)
				id_withUniqueName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "withUniqueName", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;");
			// Same handling as WithFriendlyName: a new Java string is passed and deleted after the
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Twilio.Conversations.IConversationsClientConversationBuilder __ret = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientConversationBuilder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_withUniqueName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$ConversationBuilder", typeof (IConversationsClientConversationBuilderInvoker));
		/// <summary>
		/// Handle of the interface class itself, used by Validate; it differs from class_ref, which
		/// is the object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's concrete class rather than the interface class, since that is what
		/// the wrapped instance really is.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
