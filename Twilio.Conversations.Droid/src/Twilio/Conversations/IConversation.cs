/*
 * Exposes the Java conversation type from com.twilio.conversations to .NET through JNI, so managed
 * code can read a conversation's properties, call its operations and pass in listeners. Each
 * nested enum wrapper holds one static JniPeerMembers bound to its Java class. Constant getters
 * read a static Java field through a name-plus-descriptor key and wrap the returned local
 * reference, and ValueOf-style helpers call the Java static methods the same way. The interface
 * members carry Register attributes that pair each managed member with a Java method name, a JNI
 * descriptor and a handler on IConversationInvoker. IConversationMessageBuilderInvoker is the
 * concrete wrapper named for Java MessageBuilder objects: its setters return a builder so calls
 * chain, and BuildAndSend ends the chain with a listener and returns a cancellation token.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Conversation']"
	[Register ("com/twilio/conversations/Conversation", "", "Twilio.Conversations.IConversationInvoker")]
	public partial interface IConversation : IJavaObject, IJavaPeerable {

		/// <summary>
		/// Managed wrapper over the Java enum Conversation$SynchronizationStatus. DoNotGenerateAcw
		/// means no Java-side class is emitted for it, because the Java class already exists.
		/// Instances are only built from existing Java references through the internal constructor.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/conversations/Conversation$SynchronizationStatus", DoNotGenerateAcw=true)]
		public sealed class SynchronizationStatus : global::Java.Lang.Enum {

			/// <summary>
			/// Each constant getter reads the Java static field through _members.StaticFields and
			/// wraps the result. GetObject with TransferLocalRef takes ownership of the local
			/// reference the field read returned, so the reference does not leak across repeated
			/// reads.
			/// </summary>
			[global::Android.Runtime.Register ("NONE")]
			public static global::Twilio.Conversations.IConversation.SynchronizationStatus None {
				get {
					// The key is the Java field name, a dot, then the field's JNI type descriptor.
					// Both parts must match the Java class exactly, or the JNI field lookup fails
					// with a Java NoSuchFieldError.
					const string __id = "NONE.Lcom/twilio/conversations/Conversation$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					// The trailing ! only silences the nullable warning. No check runs at runtime,
					// so a null field value would still come back as null.
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same lookup pattern as None; only the field name in the key differs.
			/// </summary>
			[global::Android.Runtime.Register ("IDENTIFIER")]
			public static global::Twilio.Conversations.IConversation.SynchronizationStatus Identifier {
				get {
					const string __id = "IDENTIFIER.Lcom/twilio/conversations/Conversation$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("METADATA")]
			public static global::Twilio.Conversations.IConversation.SynchronizationStatus Metadata {
				get {
					const string __id = "METADATA.Lcom/twilio/conversations/Conversation$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("ALL")]
			public static global::Twilio.Conversations.IConversation.SynchronizationStatus All {
				get {
					const string __id = "ALL.Lcom/twilio/conversations/Conversation$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			[global::Android.Runtime.Register ("FAILED")]
			public static global::Twilio.Conversations.IConversation.SynchronizationStatus Failed {
				get {
					const string __id = "FAILED.Lcom/twilio/conversations/Conversation$SynchronizationStatus;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.SynchronizationStatus> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// This field is shared by every member of the wrapper. It resolves the Java class by
			/// its JNI name and caches field and method IDs under their key strings, so repeated
			/// calls skip the lookup. Its position after the getters does not matter, because C#
			/// runs static field initializers before the first use of a static field.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation$SynchronizationStatus", typeof (SynchronizationStatus));

			/// <summary>
			/// Returning the static _members binds instance calls made through the Java.Lang.Enum
			/// and Java.Lang.Object base machinery to this Java class rather than to the base
			/// class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class handle and the managed type
			/// this wrapper is bound to. The base class uses them when deciding how to dispatch
			/// calls for this peer.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The runtime builds wrappers from a JNI handle plus an ownership flag. The flag says
			/// whether this wrapper must release the reference it is given.
			/// </summary>
			internal SynchronizationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This calls the Java enum's static valueOf, which matches names exactly. For example,
			/// "FAILED" gives the same constant as the Failed property, while "Failed" is rejected
			/// on the Java side with an IllegalArgumentException that surfaces as a managed
			/// exception.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$SynchronizationStatus;", "")]
			public static unsafe global::Twilio.Conversations.IConversation.SynchronizationStatus? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$SynchronizationStatus;";
				// The Java string reference created here is released in the finally block, whether
				// valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					// A one-slot argument buffer on the stack avoids a heap allocation. It only
					// needs to live for the synchronous call below.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The method ID is looked up through the cached key, and the call goes to the
					// static method on the Java class.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// A zero handle from Java becomes a null wrapper, which is why the return type
					// is nullable.
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.SynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}

		/// <summary>
		/// Wrapper over Conversation$UpdateReason. Besides its eight named constants, it exposes an
		/// int mapping through Value and FromInt, and the full set of constants through Values.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute("com/twilio/conversations/Conversation$UpdateReason", DoNotGenerateAcw = true)]
		public sealed class UpdateReason : global::Java.Lang.Enum
		{

			[global::Android.Runtime.RegisterAttribute("ATTRIBUTES")]
			public static global::Twilio.Conversations.IConversation.UpdateReason Attributes {
				get {
					// The key string is written inline here instead of in an __id constant. The
					// name-plus-descriptor format and the ownership handling are the same as in
					// the other enum wrappers.
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("ATTRIBUTES.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("FRIENDLY_NAME")]
			public static global::Twilio.Conversations.IConversation.UpdateReason FriendlyName {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("FRIENDLY_NAME.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("LAST_MESSAGE")]
			public static global::Twilio.Conversations.IConversation.UpdateReason LastMessage {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("LAST_MESSAGE.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("LAST_READ_MESSAGE_INDEX")]
			public static global::Twilio.Conversations.IConversation.UpdateReason LastReadMessageIndex {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("LAST_READ_MESSAGE_INDEX.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("NOTIFICATION_LEVEL")]
			public static global::Twilio.Conversations.IConversation.UpdateReason NotificationLevel {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("NOTIFICATION_LEVEL.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("STATE")]
			public static global::Twilio.Conversations.IConversation.UpdateReason State {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("STATE.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("STATUS")]
			public static global::Twilio.Conversations.IConversation.UpdateReason Status {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("STATUS.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("UNIQUE_NAME")]
			public static global::Twilio.Conversations.IConversation.UpdateReason UniqueName {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason>(_members.StaticFields.GetObjectValue("UNIQUE_NAME.Lcom/twilio/conversations/Conversation$UpdateReason;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The new modifier hides the base class member of the same name. Code inside this type
			/// that reads class_ref therefore gets this Java class's handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// DebuggerBrowsable Never hides the member from debugger variable views, and
			/// EditorBrowsable Advanced hides it from default completion lists. The behaviour is
			/// the same as the plain overrides in the other enum wrappers.
			/// </summary>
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

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Same activation constructor shape as the other wrappers. It is internal, so only
			/// this assembly and the runtime's peer creation can build instances from a raw handle.
			/// </summary>
			internal UpdateReason (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Calls Java getValue on this instance through the cached method ID. The int comes
			/// straight back from Java; no mapping happens on the managed side.
			/// </summary>
			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					// The null argument pointer matches getValue's empty parameter list,
					// descriptor ()I.
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			/// <summary>
			/// The Java static fromInt chooses the constant for an int, the direction opposite to
			/// Value. Whatever it returns, including for an int that matches no constant, is
			/// wrapped as is.
			/// </summary>
			[Register ("fromInt", "(I)Lcom/twilio/conversations/Conversation$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IConversation.UpdateReason FromInt (int value)
			{
				// An int argument is passed by value, so no JNI reference is created. That is why
				// there is no try/finally cleanup here, unlike ValueOf.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/Conversation$UpdateReason;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Same exact-name rule as SynchronizationStatus.ValueOf. For example, "LAST_MESSAGE"
			/// maps to the LastMessage constant, but "LastMessage" does not.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IConversation.UpdateReason ValueOf (string name)
			{
				// This string reference is the only JNI reference this method creates, and the
				// finally block below releases it.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$UpdateReason;", __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.UpdateReason> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Java's enum values() returns the constants in declaration order, and each call
			/// builds a new managed array holding a wrapper for every element.
			/// </summary>
			[Register ("values", "()[Lcom/twilio/conversations/Conversation$UpdateReason;", "")]
			public static unsafe global::Twilio.Conversations.IConversation.UpdateReason[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/conversations/Conversation$UpdateReason;";
				try {
					// The argument pointer is null because values() takes no parameters.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray turns the Java array into a managed array of wrappers and takes
					// ownership of the array's local reference.
					return (global::Twilio.Conversations.IConversation.UpdateReason[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IConversation.UpdateReason));
				} finally {
				}
			}

			/// <summary>
			/// Declared last but initialized before any static member of UpdateReason reads it, so
			/// the getters above can use it safely.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation$UpdateReason", typeof (UpdateReason));
		}

		/// <summary>
		/// Wrapper over Conversation$NotificationLevel, with the two named constants Default and
		/// Muted. It is the value returned by GetNotificationLevel and passed to
		/// SetNotificationLevel.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/conversations/Conversation$NotificationLevel", DoNotGenerateAcw=true)]
		public sealed class NotificationLevel : global::Java.Lang.Enum {

			[global::Android.Runtime.Register ("DEFAULT")]
			public static global::Twilio.Conversations.IConversation.NotificationLevel Default {
				get {
					const string __id = "DEFAULT.Lcom/twilio/conversations/Conversation$NotificationLevel;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.NotificationLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Reads the MUTED static field with the same key format and ownership handling as
			/// Default.
			/// </summary>
			[global::Android.Runtime.Register ("MUTED")]
			public static global::Twilio.Conversations.IConversation.NotificationLevel Muted {
				get {
					const string __id = "MUTED.Lcom/twilio/conversations/Conversation$NotificationLevel;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.NotificationLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Bound to the NotificationLevel Java class and shared by both constant getters and
			/// ValueOf.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation$NotificationLevel", typeof (NotificationLevel));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal NotificationLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Exact-name lookup: "MUTED" yields the same constant as the Muted property, while
			/// "muted" is rejected by the Java side.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$NotificationLevel;", "")]
			public static unsafe global::Twilio.Conversations.IConversation.NotificationLevel? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$NotificationLevel;";
				// Freed in the finally block, so a failing lookup does not leak the string
				// reference.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.NotificationLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}

		/// <summary>
		/// Wrapper over Conversation$ConversationState. Managed code gets instances from the State
		/// property or from ValueOf with the exact Java constant name.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/conversations/Conversation$ConversationState", DoNotGenerateAcw=true)]
		public sealed class ConversationState : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation$ConversationState", typeof (ConversationState));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Activation constructor used when wrapping a ConversationState handle returned from
			/// Java, for example by getState.
			/// </summary>
			internal ConversationState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$ConversationState;", "")]
			public static unsafe global::Twilio.Conversations.IConversation.ConversationState? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$ConversationState;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.ConversationState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}

		/// <summary>
		/// Wrapper over Conversation$ConversationStatus. Managed code gets instances from the
		/// Status property or from ValueOf with the exact Java constant name.
		/// </summary>
		[global::Android.Runtime.Register ("com/twilio/conversations/Conversation$ConversationStatus", DoNotGenerateAcw=true)]
		public sealed class ConversationStatus : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation$ConversationStatus", typeof (ConversationStatus));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Activation constructor used when wrapping a ConversationStatus handle returned from
			/// Java, for example by getStatus.
			/// </summary>
			internal ConversationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$ConversationStatus;", "")]
			public static unsafe global::Twilio.Conversations.IConversation.ConversationStatus? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$ConversationStatus;";
				// Converts the name to a Java string for the call. The finally block below deletes
				// it once valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.ConversationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='Conversation.MessageBuilder']"
		[Register ("com/twilio/conversations/Conversation$MessageBuilder", "", "Twilio.Conversations.IConversationMessageBuilderInvoker")]
		public partial interface IMessageBuilder : IJavaObject, IJavaPeerable {
			/// <summary>
			/// Returns a builder, so calls can chain, as in
			/// PrepareMessage()?.SetBody(text)?.BuildAndSend(listener). Each return is nullable, so
			/// a chain needs a null-conditional or a check at each step.
			/// </summary>
			[Register ("setBody", "(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$MessageBuilder;", "GetSetBody_Ljava_lang_String_Handler:Twilio.Conversations.IConversationMessageBuilderInvoker, Twilio.Conversations.Droid")]
			global::Twilio.Conversations.IConversation.IMessageBuilder? SetBody (string? body);

			/// <summary>
			/// The managed JsonAttributes is passed where the Java descriptor expects
			/// com/twilio/conversations/Attributes.
			/// </summary>
			[Register ("setAttributes", "(Lcom/twilio/conversations/Attributes;)Lcom/twilio/conversations/Conversation$MessageBuilder;", "GetSetAttributes_Lcom_twilio_conversations_Attributes_Handler:Twilio.Conversations.IConversationMessageBuilderInvoker, Twilio.Conversations.Droid")]
			global::Twilio.Conversations.IConversation.IMessageBuilder? SetAttributes (global::Twilio.Conversations.JsonAttributes? attributes);

			/// <summary>
			/// The outcome is delivered to the listener rather than the return value. The returned
			/// ICancellationToken wraps the Java CancellationToken from the descriptor.
			/// </summary>
			[Register ("buildAndSend", "(Lcom/twilio/conversations/CallbackListener;)Lcom/twilio/conversations/CancellationToken;", "GetBuildAndSend_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationMessageBuilderInvoker, Twilio.Conversations.Droid")]
			global::Twilio.Conversations.ICancellationToken? BuildAndSend (global::Twilio.Conversations.ICallbackListener? listener);
		}

		/// <summary>
		/// The Java getter returns an Attributes object, which is surfaced here as JsonAttributes.
		/// </summary>
		global::Twilio.Conversations.JsonAttributes? Attributes {
			[Register ("getAttributes", "()Lcom/twilio/conversations/Attributes;", "GetGetAttributesHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string CreatedBy {
			[Register ("getCreatedBy", "()Ljava/lang/String;", "GetGetCreatedByHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// The creation date is exposed twice, as a string here and as a java.util.Date in
		/// DateCreatedAsDate. Each is a separate Java call, so the two are fetched independently.
		/// </summary>
		string DateCreated {
			[Register ("getDateCreated", "()Ljava/lang/String;", "GetGetDateCreatedHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Java.Util.Date? DateCreatedAsDate {
			[Register ("getDateCreatedAsDate", "()Ljava/util/Date;", "GetGetDateCreatedAsDateHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// Same string and Date pairing as DateCreated, for the update time.
		/// </summary>
		string? DateUpdated {
			[Register ("getDateUpdated", "()Ljava/lang/String;", "GetGetDateUpdatedHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Java.Util.Date? DateUpdatedAsDate {
			[Register ("getDateUpdatedAsDate", "()Ljava/util/Date;", "GetGetDateUpdatedAsDateHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? FriendlyName {
			[Register ("getFriendlyName", "()Ljava/lang/String;", "GetGetFriendlyNameHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Java.Util.Date? LastMessageDate {
			[Register ("getLastMessageDate", "()Ljava/util/Date;", "GetGetLastMessageDateHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// This is a boxed Java Long, so it can be null. Callers must check for null before reading
		/// a numeric value.
		/// </summary>
		global::Java.Lang.Long? LastMessageIndex {
			[Register ("getLastMessageIndex", "()Ljava/lang/Long;", "GetGetLastMessageIndexHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// A boxed Java Long like LastMessageIndex, with the same null check needed before use.
		/// </summary>
		global::Java.Lang.Long? LastReadMessageIndex {
			[Register ("getLastReadMessageIndex", "()Ljava/lang/Long;", "GetGetLastReadMessageIndexHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Twilio.Conversations.ConversationLimits? Limits {
			[Register ("getLimits", "()Lcom/twilio/conversations/ConversationLimits;", "GetGetLimitsHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// The Java getter returns a java.util.List, which is presented here as an IList of
		/// IParticipant wrappers.
		/// </summary>
		global::System.Collections.Generic.IList<global::Twilio.Conversations.IParticipant>? ParticipantsList {
			[Register ("getParticipantsList", "()Ljava/util/List;", "GetGetParticipantsListHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? Sid {
			[Register ("getSid", "()Ljava/lang/String;", "GetGetSidHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// Returns a ConversationState wrapper defined above in this interface.
		/// </summary>
		global::Twilio.Conversations.IConversation.ConversationState? State {
			[Register ("getState", "()Lcom/twilio/conversations/Conversation$ConversationState;", "GetGetStateHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Java.Util.Date? StateDateUpdatedAsDate {
			[Register ("getStateDateUpdatedAsDate", "()Ljava/util/Date;", "GetGetStateDateUpdatedAsDateHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// Returns a ConversationStatus wrapper defined above in this interface.
		/// </summary>
		global::Twilio.Conversations.IConversation.ConversationStatus? Status {
			[Register ("getStatus", "()Lcom/twilio/conversations/Conversation$ConversationStatus;", "GetGetStatusHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string? UniqueName {
			[Register ("getUniqueName", "()Ljava/lang/String;", "GetGetUniqueNameHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// The listener object is handed to Java. RemoveListener needs the same instance to detach
		/// it, and RemoveAllListeners detaches all of them.
		/// </summary>
		[Register ("addListener", "(Lcom/twilio/conversations/ConversationListener;)V", "GetAddListener_Lcom_twilio_conversations_ConversationListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void AddListener (global::Twilio.Conversations.IConversationListener? p0);

		/// <summary>
		/// The descriptor takes two strings, an Attributes object and a StatusListener, in that
		/// order; p0 through p3 follow that order.
		/// </summary>
		[Register ("addParticipantByAddress", "(Ljava/lang/String;Ljava/lang/String;Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V", "GetAddParticipantByAddress_Ljava_lang_String_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void AddParticipantByAddress (string? p0, string? p1, global::Twilio.Conversations.JsonAttributes? p2, global::Twilio.Conversations.IStatusListener? p3);

		[Register ("addParticipantByIdentity", "(Ljava/lang/String;Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V", "GetAddParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void AddParticipantByIdentity (string? p0, global::Twilio.Conversations.JsonAttributes? p1, global::Twilio.Conversations.IStatusListener? p2);

		/// <summary>
		/// The J in the descriptor makes p0 a 64-bit long. The result goes to the CallbackListener.
		/// </summary>
		[Register ("advanceLastReadMessageIndex", "(JLcom/twilio/conversations/CallbackListener;)V", "GetAdvanceLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void AdvanceLastReadMessageIndex (long p0, global::Twilio.Conversations.ICallbackListener? p1);

		[Register ("destroy", "(Lcom/twilio/conversations/StatusListener;)V", "GetDestroy_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void Destroy (global::Twilio.Conversations.IStatusListener? p0);

		[Register ("getLastMessages", "(ILcom/twilio/conversations/CallbackListener;)V", "GetGetLastMessages_ILcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void GetLastMessages (int p0, global::Twilio.Conversations.ICallbackListener? p1);

		[Register ("getMessageByIndex", "(JLcom/twilio/conversations/CallbackListener;)V", "GetGetMessageByIndex_JLcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void GetMessageByIndex (long p0, global::Twilio.Conversations.ICallbackListener? p1);

		/// <summary>
		/// The descriptor (JI…) gives a long then an int, followed by the callback that receives
		/// the result.
		/// </summary>
		[Register ("getMessagesAfter", "(JILcom/twilio/conversations/CallbackListener;)V", "GetGetMessagesAfter_JILcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void GetMessagesAfter (long p0, int p1, global::Twilio.Conversations.ICallbackListener? p2);

		/// <summary>
		/// Same parameter shape as GetMessagesAfter: a long, an int, then the callback.
		/// </summary>
		[Register ("getMessagesBefore", "(JILcom/twilio/conversations/CallbackListener;)V", "GetGetMessagesBefore_JILcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void GetMessagesBefore (long p0, int p1, global::Twilio.Conversations.ICallbackListener? p2);

		/// <summary>
		/// The count is delivered through the callback; the method itself returns nothing.
		/// </summary>
		[Register ("getMessagesCount", "(Lcom/twilio/conversations/CallbackListener;)V", "GetGetMessagesCount_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void GetMessagesCount (global::Twilio.Conversations.ICallbackListener? p0);

		/// <summary>
		/// This getter returns its answer directly, unlike SetNotificationLevel, which reports its
		/// outcome through a StatusListener.
		/// </summary>
		[Register ("getNotificationLevel", "()Lcom/twilio/conversations/Conversation$NotificationLevel;", "GetGetNotificationLevelHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversation.NotificationLevel? GetNotificationLevel ();

		/// <summary>
		/// A direct lookup that returns a nullable IParticipant, so callers must handle null.
		/// </summary>
		[Register ("getParticipantByIdentity", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant;", "GetGetParticipantByIdentity_Ljava_lang_String_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IParticipant? GetParticipantByIdentity (string? p0);

		/// <summary>
		/// Same direct, nullable lookup as GetParticipantByIdentity, with a string argument matched
		/// on the Java side.
		/// </summary>
		[Register ("getParticipantBySid", "(Ljava/lang/String;)Lcom/twilio/conversations/Participant;", "GetGetParticipantBySid_Ljava_lang_String_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IParticipant? GetParticipantBySid (string? p0);

		[Register ("getParticipantsCount", "(Lcom/twilio/conversations/CallbackListener;)V", "GetGetParticipantsCount_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void GetParticipantsCount (global::Twilio.Conversations.ICallbackListener? p0);

		/// <summary>
		/// Returns the current SynchronizationStatus wrapper directly, with no listener involved.
		/// </summary>
		[Register ("getSynchronizationStatus", "()Lcom/twilio/conversations/Conversation$SynchronizationStatus;", "GetGetSynchronizationStatusHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversation.SynchronizationStatus? GetSynchronizationStatus ();

		[Register ("getUnreadMessagesCount", "(Lcom/twilio/conversations/CallbackListener;)V", "GetGetUnreadMessagesCount_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void GetUnreadMessagesCount (global::Twilio.Conversations.ICallbackListener? p0);

		/// <summary>
		/// Join, Leave and Destroy each report their outcome only through the StatusListener they
		/// receive.
		/// </summary>
		[Register ("join", "(Lcom/twilio/conversations/StatusListener;)V", "GetJoin_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void Join (global::Twilio.Conversations.IStatusListener? p0);

		[Register ("leave", "(Lcom/twilio/conversations/StatusListener;)V", "GetLeave_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void Leave (global::Twilio.Conversations.IStatusListener? p0);

		/// <summary>
		/// Starting point for the IMessageBuilder chain.
		/// </summary>
		[Register ("prepareMessage", "()Lcom/twilio/conversations/Conversation$MessageBuilder;", "GetPrepareMessageHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversation.IMessageBuilder? PrepareMessage ();

		/// <summary>
		/// Takes no arguments and detaches every listener added through AddListener.
		/// </summary>
		[Register ("removeAllListeners", "()V", "GetRemoveAllListenersHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void RemoveAllListeners ();

		[Register ("removeListener", "(Lcom/twilio/conversations/ConversationListener;)V", "GetRemoveListener_Lcom_twilio_conversations_ConversationListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void RemoveListener (global::Twilio.Conversations.IConversationListener? p0);

		/// <summary>
		/// Both the message and the listener are passed to Java as object references. The outcome
		/// arrives at the StatusListener.
		/// </summary>
		[Register ("removeMessage", "(Lcom/twilio/conversations/Message;Lcom/twilio/conversations/StatusListener;)V", "GetRemoveMessage_Lcom_twilio_conversations_Message_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void RemoveMessage (global::Twilio.Conversations.IMessage? p0, global::Twilio.Conversations.IStatusListener? p1);

		/// <summary>
		/// Takes a participant wrapper; RemoveParticipantByIdentity below takes a string instead.
		/// </summary>
		[Register ("removeParticipant", "(Lcom/twilio/conversations/Participant;Lcom/twilio/conversations/StatusListener;)V", "GetRemoveParticipant_Lcom_twilio_conversations_Participant_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void RemoveParticipant (global::Twilio.Conversations.IParticipant? p0, global::Twilio.Conversations.IStatusListener? p1);

		/// <summary>
		/// The descriptor takes a string and a StatusListener, in that order.
		/// </summary>
		[Register ("removeParticipantByIdentity", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V", "GetRemoveParticipantByIdentity_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void RemoveParticipantByIdentity (string? p0, global::Twilio.Conversations.IStatusListener? p1);

		/// <summary>
		/// SetAllMessagesRead and SetAllMessagesUnread both take only a callback, which receives
		/// the result.
		/// </summary>
		[Register ("setAllMessagesRead", "(Lcom/twilio/conversations/CallbackListener;)V", "GetSetAllMessagesRead_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void SetAllMessagesRead (global::Twilio.Conversations.ICallbackListener? p0);

		[Register ("setAllMessagesUnread", "(Lcom/twilio/conversations/CallbackListener;)V", "GetSetAllMessagesUnread_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void SetAllMessagesUnread (global::Twilio.Conversations.ICallbackListener? p0);

		/// <summary>
		/// Updates go to Java and their outcome comes back through the StatusListener. The
		/// Attributes property is read separately, through its own Java call.
		/// </summary>
		[Register ("setAttributes", "(Lcom/twilio/conversations/Attributes;Lcom/twilio/conversations/StatusListener;)V", "GetSetAttributes_Lcom_twilio_conversations_Attributes_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void SetAttributes (global::Twilio.Conversations.JsonAttributes? p0, global::Twilio.Conversations.IStatusListener? p1);

		/// <summary>
		/// The descriptor takes a string and a StatusListener, in that order.
		/// </summary>
		[Register ("setFriendlyName", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V", "GetSetFriendlyName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void SetFriendlyName (string? p0, global::Twilio.Conversations.IStatusListener? p1);

		/// <summary>
		/// Takes a long like AdvanceLastReadMessageIndex, and also reports through a
		/// CallbackListener.
		/// </summary>
		[Register ("setLastReadMessageIndex", "(JLcom/twilio/conversations/CallbackListener;)V", "GetSetLastReadMessageIndex_JLcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void SetLastReadMessageIndex (long p0, global::Twilio.Conversations.ICallbackListener? p1);

		/// <summary>
		/// Accepts a NotificationLevel wrapper such as Default or Muted.
		/// </summary>
		[Register ("setNotificationLevel", "(Lcom/twilio/conversations/Conversation$NotificationLevel;Lcom/twilio/conversations/StatusListener;)V", "GetSetNotificationLevel_Lcom_twilio_conversations_Conversation_NotificationLevel_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void SetNotificationLevel (global::Twilio.Conversations.IConversation.NotificationLevel? p0, global::Twilio.Conversations.IStatusListener? p1);

		/// <summary>
		/// The descriptor takes a string and a StatusListener; the outcome arrives through the
		/// listener.
		/// </summary>
		[Register ("setUniqueName", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V", "GetSetUniqueName_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void SetUniqueName (string? p0, global::Twilio.Conversations.IStatusListener? p1);

		/// <summary>
		/// Takes no arguments and returns nothing, so there is no listener through which to learn
		/// the outcome.
		/// </summary>
		[Register ("typing", "()V", "GetTypingHandler:Twilio.Conversations.IConversationInvoker, Twilio.Conversations.Droid")]
		void Typing ();

	}

	[global::Android.Runtime.Register ("com/twilio/conversations/Conversation$MessageBuilder", DoNotGenerateAcw=true)]
	internal partial class IConversationMessageBuilderInvoker : global::Java.Lang.Object, global::Twilio.Conversations.IConversation.IMessageBuilder {
		/// <summary>
		/// Bound to the Java MessageBuilder interface type. This invoker is the class the
		/// IMessageBuilder Register attribute names for wrapping Java builder objects.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/Conversation$MessageBuilder", typeof (IConversationMessageBuilderInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tie dispatch for this invoker to the MessageBuilder
		/// Java type held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Public so the runtime can create this invoker when Java returns a MessageBuilder object
		/// that has no managed peer yet.
		/// </summary>
		public IConversationMessageBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public unsafe global::Twilio.Conversations.IConversation.IMessageBuilder? SetBody (string? body)
		{
			const string __id = "setBody.(Ljava/lang/String;)Lcom/twilio/conversations/Conversation$MessageBuilder;";
			// The body becomes a Java string reference, which the finally block releases after the
			// call.
			IntPtr native_body = JNIEnv.NewString (body);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_body);
				// The abstract variant dispatches on the Java object behind this handle. That
				// object's concrete class supplies setBody, because the interface declares no
				// implementation of its own.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The builder returned by Java is wrapped again, so each chained call works on
				// whatever object Java hands back.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.IMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_body);
			}
		}

		public unsafe global::Twilio.Conversations.IConversation.IMessageBuilder? SetAttributes (global::Twilio.Conversations.JsonAttributes? attributes)
		{
			const string __id = "setAttributes.(Lcom/twilio/conversations/Attributes;)Lcom/twilio/conversations/Conversation$MessageBuilder;";
			// No new JNI reference is created here, since the attributes wrapper already owns its
			// handle. The finally block therefore only keeps that wrapper alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null attributes value is sent to Java as a zero handle. Any other value must
				// be a Java.Lang.Object subclass, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversation.IMessageBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns. Otherwise the
				// collector could finalize it and release the handle mid-call.
				global::System.GC.KeepAlive (attributes);
			}
		}

		public unsafe global::Twilio.Conversations.ICancellationToken? BuildAndSend (global::Twilio.Conversations.ICallbackListener? listener)
		{
			// The descriptor shows that buildAndSend takes a CallbackListener and returns a
			// CancellationToken.
			const string __id = "buildAndSend.(Lcom/twilio/conversations/CallbackListener;)Lcom/twilio/conversations/CancellationToken;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same rule as for attributes: the listener is sent as a zero handle when null,
				// and otherwise must derive from Java.Lang.Object.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The Java CancellationToken comes back as a local reference, and the new
				// ICancellationToken wrapper takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ICancellationToken> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The listener stays reachable for the whole call. Java may keep its own reference
				// afterwards, which this method does not manage.
				global::System.GC.KeepAlive (listener);
			}
		}
	}
}
