/*
 * Presents the Java enum constants that describe what changed on a conversation as managed
 * objects, fetching each one through JNI when it is read. Every member goes through the shared
 * _members table, which names the Java class once and finds fields and methods by "name.signature"
 * id strings. The static properties read named constants, FromInt and ValueOf look a constant up
 * by number or by name, Values returns the whole set, and Value reads the number one instance
 * carries. No result is cached here, so each access is a fresh call into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	/// <summary>
	/// The "$" in the JNI name marks UpdateReason as a class nested inside Conversation;
	/// DoNotGenerateAcw says this type maps onto that existing Java class instead of defining a new
	/// Java subclass.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/twilio/conversations/Conversation$UpdateReason", DoNotGenerateAcw = true)]
	public sealed class ConversationUpdateReason : global::Java.Lang.Enum
	{


		[global::Android.Runtime.RegisterAttribute("ATTRIBUTES")]
		public static global::Twilio.Conversations.ConversationUpdateReason Attributes {
			get {
				// The id is the Java field name, a dot, then the field's JNI type signature, and
				// it must match the Java declaration exactly or the lookup fails; TransferLocalRef
				// hands the local reference from the read to the wrapper so repeated reads do not
				// build up references.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("ATTRIBUTES.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("FRIENDLY_NAME")]
		public static global::Twilio.Conversations.ConversationUpdateReason FriendlyName {
			get {
				// Same shape as Attributes with only the field name changed; the id keeps the Java
				// spelling with underscores while the property uses the Pascal-case form.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("FRIENDLY_NAME.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("LAST_MESSAGE")]
		public static global::Twilio.Conversations.ConversationUpdateReason LastMessage {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("LAST_MESSAGE.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("LAST_READ_MESSAGE_INDEX")]
		public static global::Twilio.Conversations.ConversationUpdateReason LastReadMessageIndex {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("LAST_READ_MESSAGE_INDEX.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("NOTIFICATION_LEVEL")]
		public static global::Twilio.Conversations.ConversationUpdateReason NotificationLevel {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("NOTIFICATION_LEVEL.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("STATE")]
		public static global::Twilio.Conversations.ConversationUpdateReason State {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("STATE.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("STATUS")]
		public static global::Twilio.Conversations.ConversationUpdateReason Status {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("STATUS.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.RegisterAttribute("UNIQUE_NAME")]
		public static global::Twilio.Conversations.ConversationUpdateReason UniqueName {
			get {
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason>(_members.StaticFields.GetObjectValue("UNIQUE_NAME.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// "new" hides the inherited class_ref, so code in this assembly that asks this type for
		/// its class handle gets this Java class and not the base enum class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and managed type reported here let the base class tell an exact instance
		/// of this binding from a managed subclass when it dispatches; the class is sealed, so both
		/// describe this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The transfer value decides whether the base class takes over, and later deletes, the
		/// Java reference passed in; being internal, it leaves outside code to obtain instances
		/// through the static members.
		/// </summary>
		internal ConversationUpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='Conversation.UpdateReason']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()I", "")]
			get {
				// "()I" is the signature of a method with no parameters returning int, so the
				// number is read from the Java object itself.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='Conversation.UpdateReason']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromInt", "(I)Lcom/twilio/conversations/Conversation$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.ConversationUpdateReason FromInt (int value)
		{
			// The single argument slot lives on the stack and needs no freeing; what an unmatched
			// number returns is decided by the Java fromInt.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/Conversation$UpdateReason;", __args);
			return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='Conversation.UpdateReason']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.ConversationUpdateReason ValueOf (string name)
		{
			// The Java string created here is deleted in finally, also when the call throws,
			// because the JNI local-reference table is limited. The Java valueOf matches constant
			// names such as "LAST_MESSAGE", not the property names.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$UpdateReason;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationUpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='Conversation.UpdateReason']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/twilio/conversations/Conversation$UpdateReason;", "")]
		public static unsafe global::Twilio.Conversations.ConversationUpdateReason[] Values ()
		{
			const string __id = "values.()[Lcom/twilio/conversations/Conversation$UpdateReason;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed array with one wrapper per Java element and takes over
				// the array's local reference.
				return (global::Twilio.Conversations.ConversationUpdateReason[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.ConversationUpdateReason));
			} finally {
			}
		}

		/// <summary>
		/// Created once when the type initializes and shared by every member; its class name must
		/// agree with the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation$UpdateReason", typeof (ConversationUpdateReason));
	}
}
