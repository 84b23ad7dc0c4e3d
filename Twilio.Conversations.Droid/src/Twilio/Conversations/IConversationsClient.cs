using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='ConversationsClient']"
	[Register ("com/twilio/conversations/ConversationsClient", "", "Twilio.Conversations.IConversationsClientInvoker")]
	public partial interface IConversationsClient : IJavaObject, IJavaPeerable {

		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient", typeof (IConversationsClient), isInterface: true);

		[global::Android.Runtime.RegisterAttribute("com/twilio/conversations/ConversationsClient$ConnectionState", DoNotGenerateAcw = true)]
		public sealed class ConnectionState : global::Java.Lang.Enum
		{

			[global::Android.Runtime.RegisterAttribute("CONNECTED")]
			public static global::Twilio.Conversations.IConversationsClient.ConnectionState Connected {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState>(_members.StaticFields.GetObjectValue("CONNECTED.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("CONNECTING")]
			public static global::Twilio.Conversations.IConversationsClient.ConnectionState Connecting {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState>(_members.StaticFields.GetObjectValue("CONNECTING.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("DENIED")]
			public static global::Twilio.Conversations.IConversationsClient.ConnectionState Denied {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState>(_members.StaticFields.GetObjectValue("DENIED.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("DISCONNECTED")]
			public static global::Twilio.Conversations.IConversationsClient.ConnectionState Disconnected {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState>(_members.StaticFields.GetObjectValue("DISCONNECTED.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("ERROR")]
			public static global::Twilio.Conversations.IConversationsClient.ConnectionState Error {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState>(_members.StaticFields.GetObjectValue("ERROR.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute("FATAL_ERROR")]
			public static global::Twilio.Conversations.IConversationsClient.ConnectionState FatalError {
				get {
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState>(_members.StaticFields.GetObjectValue("FATAL_ERROR.Lcom/twilio/conversations/ConversationsClient$ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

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

			internal ConnectionState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					return _members.InstanceMethods.InvokeAbstractInt32Method ("getValue.()I", this, null);
				}
			}

			[Register ("fromInt", "(I)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.ConnectionState FromInt (int value)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromInt.(I)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", __args);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.ConnectionState ValueOf (string name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConnectionState;", __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.ConnectionState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/twilio/conversations/ConversationsClient$ConnectionState;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.ConnectionState[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/conversations/ConversationsClient$ConnectionState;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Twilio.Conversations.IConversationsClient.ConnectionState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IConversationsClient.ConnectionState));
				} finally {
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$ConnectionState", typeof (ConnectionState));
		}

		[Register ("com/twilio/conversations/ConversationsClient$SynchronizationStatus", DoNotGenerateAcw = true)]
		public sealed class SynchronizationStatus : Java.Lang.Enum {
			[Register ("COMPLETED")]
			public static global::Twilio.Conversations.IConversationsClient.SynchronizationStatus Completed {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (_members.StaticFields.GetObjectValue ("COMPLETED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CONVERSATIONS_COMPLETED")]
			public static global::Twilio.Conversations.IConversationsClient.SynchronizationStatus ConversationsCompleted {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (_members.StaticFields.GetObjectValue ("CONVERSATIONS_COMPLETED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("FAILED")]
			public static global::Twilio.Conversations.IConversationsClient.SynchronizationStatus Failed {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (_members.StaticFields.GetObjectValue ("FAILED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("STARTED")]
			public static global::Twilio.Conversations.IConversationsClient.SynchronizationStatus Started {
				get {
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (_members.StaticFields.GetObjectValue ("STARTED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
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

			internal SynchronizationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			public unsafe int Value {
				[Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			[Register ("fromInt", "(I)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.SynchronizationStatus FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.SynchronizationStatus ValueOf (string name)
			{
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", __args);
					return Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.SynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.SynchronizationStatus[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;";
				return (global::Twilio.Conversations.IConversationsClient.SynchronizationStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IConversationsClient.SynchronizationStatus));
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$SynchronizationStatus", typeof (SynchronizationStatus));
		}

		[global::Android.Runtime.RegisterAttribute("com/twilio/conversations/ConversationsClient$FCMToken", DoNotGenerateAcw = true)]
		public class FCMToken : global::Java.Lang.Object
		{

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

			protected FCMToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_getToken;
		#pragma warning disable 0169
			static Delegate GetGetTokenHandler ()
			{
				if (cb_getToken == null)
					cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
				return cb_getToken;
			}

			static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
			{
				global::Twilio.Conversations.IConversationsClient.FCMToken __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.FCMToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Token);
			}
		#pragma warning restore 0169

			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe FCMToken (string token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				IntPtr native_token = JNIEnv.NewString (token);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_token);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_token);
				}
			}

			public virtual unsafe string Token {
				[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
				get {
					const string __id = "getToken.()Ljava/lang/String;";

					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$FCMToken", typeof (FCMToken));
		}

		[global::Android.Runtime.Register ("com/twilio/conversations/ConversationsClient$LogLevel", DoNotGenerateAcw=true)]
		public sealed class LogLevel : global::Java.Lang.Enum {
			static IntPtr ASSERT_jfieldId;

			[global::Android.Runtime.Register ("ASSERT")]
			public static global::Twilio.Conversations.IConversationsClient.LogLevel Assert {
				get {
					if (ASSERT_jfieldId == IntPtr.Zero)
						ASSERT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ASSERT", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (JNIEnv.GetStaticObjectField (class_ref, ASSERT_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static IntPtr DEBUG_jfieldId;

			[global::Android.Runtime.Register ("DEBUG")]
			public static global::Twilio.Conversations.IConversationsClient.LogLevel Debug {
				get {
					if (DEBUG_jfieldId == IntPtr.Zero)
						DEBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEBUG", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (JNIEnv.GetStaticObjectField (class_ref, DEBUG_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static IntPtr ERROR_jfieldId;

			[global::Android.Runtime.Register ("ERROR")]
			public static global::Twilio.Conversations.IConversationsClient.LogLevel Error {
				get {
					if (ERROR_jfieldId == IntPtr.Zero)
						ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (JNIEnv.GetStaticObjectField (class_ref, ERROR_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static IntPtr INFO_jfieldId;

			[global::Android.Runtime.Register ("INFO")]
			public static global::Twilio.Conversations.IConversationsClient.LogLevel Info {
				get {
					if (INFO_jfieldId == IntPtr.Zero)
						INFO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INFO", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (JNIEnv.GetStaticObjectField (class_ref, INFO_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static IntPtr SILENT_jfieldId;

			[global::Android.Runtime.Register ("SILENT")]
			public static global::Twilio.Conversations.IConversationsClient.LogLevel Silent {
				get {
					if (SILENT_jfieldId == IntPtr.Zero)
						SILENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SILENT", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (JNIEnv.GetStaticObjectField (class_ref, SILENT_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static IntPtr VERBOSE_jfieldId;

			[global::Android.Runtime.Register ("VERBOSE")]
			public static global::Twilio.Conversations.IConversationsClient.LogLevel Verbose {
				get {
					if (VERBOSE_jfieldId == IntPtr.Zero)
						VERBOSE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERBOSE", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (JNIEnv.GetStaticObjectField (class_ref, VERBOSE_jfieldId), JniHandleOwnership.TransferLocalRef)!;
				}
			}

			static IntPtr WARN_jfieldId;

			[global::Android.Runtime.Register ("WARN")]
			public static global::Twilio.Conversations.IConversationsClient.LogLevel Warn {
				get {
					if (WARN_jfieldId == IntPtr.Zero)
						WARN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WARN", "Lcom/twilio/conversations/ConversationsClient$LogLevel;");
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (JNIEnv.GetStaticObjectField (class_ref, WARN_jfieldId), JniHandleOwnership.TransferLocalRef)!;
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

			internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$LogLevel", typeof (LogLevel));

			public unsafe int Value {
				[global::Android.Runtime.Register ("getValue", "()I", "")]
				get {
					const string __id = "getValue.()I";
					return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				}
			}

			[global::Android.Runtime.Register ("fromInt", "(I)Lcom/twilio/conversations/ConversationsClient$LogLevel;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.LogLevel FromInt (int value)
			{
				const string __id = "fromInt.(I)Lcom/twilio/conversations/ConversationsClient$LogLevel;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$LogLevel;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.LogLevel? ValueOf (string? name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$LogLevel;";
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClient.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[global::Android.Runtime.Register ("values", "()[Lcom/twilio/conversations/ConversationsClient$LogLevel;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClient.LogLevel[] Values ()
			{
				const string __id = "values.()[Lcom/twilio/conversations/ConversationsClient$LogLevel;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Twilio.Conversations.IConversationsClient.LogLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Twilio.Conversations.IConversationsClient.LogLevel));
				} finally {
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='ConversationsClient.Properties']"
		[Register ("com/twilio/conversations/ConversationsClient$Properties", "", "Twilio.Conversations.IConversationsClientPropertiesInvoker")]
		public partial interface IProperties : global::Twilio.Conversations.IConversationsClientProperties, IJavaPeerable {
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$Properties", typeof (IProperties), isInterface: true);

			[Register ("newBuilder", "()Lcom/twilio/conversations/ConversationsClient$Properties$Builder;", "")]
			public static unsafe global::Twilio.Conversations.IConversationsClientPropertiesBuilder? NewBuilder ()
			{
				const string __id = "newBuilder.()Lcom/twilio/conversations/ConversationsClient$Properties$Builder;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Twilio.Conversations.IConversationsClientPropertiesBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='ConversationsClient.ConversationBuilder']"
		[Register ("com/twilio/conversations/ConversationsClient$ConversationBuilder", "", "Twilio.Conversations.IConversationsClientConversationBuilderInvoker")]
		public partial interface IConversationBuilder : global::Twilio.Conversations.IConversationsClientConversationBuilder, IJavaPeerable {
		}

		[Register ("create", "(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/conversations/ConversationsClient$Properties;Lcom/twilio/conversations/CallbackListener;)V", "")]
		public static unsafe void Create (global::Android.Content.Context? context, string? token, global::Twilio.Conversations.IConversationsClientProperties? properties, global::Twilio.Conversations.ICallbackListener? listener)
		{
			const string __id = "create.(Landroid/content/Context;Ljava/lang/String;Lcom/twilio/conversations/ConversationsClient$Properties;Lcom/twilio/conversations/CallbackListener;)V";
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_token);
				__args [2] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [3] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (properties);
				global::System.GC.KeepAlive (listener);
			}
		}

		[Register ("setLogLevel", "(Lcom/twilio/conversations/ConversationsClient$LogLevel;)V", "")]
		public static unsafe void SetLogLevel (global::Twilio.Conversations.IConversationsClient.LogLevel? level)
		{
			const string __id = "setLogLevel.(Lcom/twilio/conversations/ConversationsClient$LogLevel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((level == null) ? IntPtr.Zero : ((global::Java.Lang.Object) level).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (level);
			}
		}

		bool IsReachabilityEnabled {
			[Register ("isReachabilityEnabled", "()Z", "GetIsReachabilityEnabledHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::System.Collections.Generic.IList<global::Twilio.Conversations.IConversation> MyConversations {
			[Register ("getMyConversations", "()Ljava/util/List;", "GetGetMyConversationsHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string MyIdentity {
			[Register ("getMyIdentity", "()Ljava/lang/String;", "GetGetMyIdentityHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Twilio.Conversations.IUser MyUser {
			[Register ("getMyUser", "()Lcom/twilio/conversations/User;", "GetGetMyUserHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::Twilio.Conversations.IConversationsClient.IProperties Properties {
			[Register ("getProperties", "()Lcom/twilio/conversations/ConversationsClient$Properties;", "GetGetPropertiesHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
			get;
		}

		global::System.Collections.Generic.IList<global::Twilio.Conversations.IUser> SubscribedUsers {
			[Register ("getSubscribedUsers", "()Ljava/util/List;", "GetGetSubscribedUsersHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
			get;
		}

		[Register ("addListener", "(Lcom/twilio/conversations/ConversationsClientListener;)V", "GetAddListener_Lcom_twilio_conversations_ConversationsClientListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void AddListener (global::Twilio.Conversations.IConversationsClientListener p0);

		[Register ("conversationBuilder", "()Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;", "GetConversationBuilderHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClient.IConversationBuilder ConversationBuilder ();

		[Register ("createConversation", "(Ljava/lang/String;Lcom/twilio/conversations/CallbackListener;)V", "GetCreateConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void CreateConversation (string p0, global::Twilio.Conversations.ICallbackListener p1);

		[Register ("getAndSubscribeUser", "(Ljava/lang/String;Lcom/twilio/conversations/CallbackListener;)V", "GetGetAndSubscribeUser_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void GetAndSubscribeUser (string p0, global::Twilio.Conversations.ICallbackListener p1);

		[Register ("getConnectionState", "()Lcom/twilio/conversations/ConversationsClient$ConnectionState;", "GetGetConnectionStateHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClient.ConnectionState GetConnectionState ();

		[Register ("getConversation", "(Ljava/lang/String;Lcom/twilio/conversations/CallbackListener;)V", "GetGetConversation_Ljava_lang_String_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void GetConversation (string p0, global::Twilio.Conversations.ICallbackListener p1);

		[Register ("getParticipantsByIdentity", "(Ljava/lang/String;)Ljava/util/List;", "GetGetParticipantsByIdentity_Ljava_lang_String_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		global::System.Collections.Generic.IList<global::Twilio.Conversations.IParticipant> GetParticipantsByIdentity (string p0);

		[Register ("getTemporaryContentUrlsForMedia", "(Ljava/util/List;Lcom/twilio/conversations/CallbackListener;)Lcom/twilio/conversations/CancellationToken;", "GetGetTemporaryContentUrlsForMedia_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.ICancellationToken GetTemporaryContentUrlsForMedia (global::System.Collections.Generic.IList<global::Twilio.Conversations.IMedia>? p0, global::Twilio.Conversations.ICallbackListener p1);

		[Register ("getTemporaryContentUrlsForMediaSids", "(Ljava/util/List;Lcom/twilio/conversations/CallbackListener;)Lcom/twilio/conversations/CancellationToken;", "GetGetTemporaryContentUrlsForMediaSids_Ljava_util_List_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.ICancellationToken GetTemporaryContentUrlsForMediaSids (global::System.Collections.Generic.IList<string?>? p0, global::Twilio.Conversations.ICallbackListener p1);

		[Register ("handleNotification", "(Lcom/twilio/conversations/NotificationPayload;)V", "GetHandleNotification_Lcom_twilio_conversations_NotificationPayload_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void HandleNotification (global::Twilio.Conversations.NotificationPayload p0);

		[Register ("registerFCMToken", "(Lcom/twilio/conversations/ConversationsClient$FCMToken;Lcom/twilio/conversations/StatusListener;)V", "GetRegisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void RegisterFCMToken (global::Twilio.Conversations.IConversationsClient.FCMToken? p0, global::Twilio.Conversations.IStatusListener? p1);

		[Register ("removeAllListeners", "()V", "GetRemoveAllListenersHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void RemoveAllListeners ();

		[Register ("removeListener", "(Lcom/twilio/conversations/ConversationsClientListener;)V", "GetRemoveListener_Lcom_twilio_conversations_ConversationsClientListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void RemoveListener (global::Twilio.Conversations.IConversationsClientListener? p0);

		[Register ("shutdown", "()V", "GetShutdownHandler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void Shutdown ();

		[Register ("unregisterFCMToken", "(Lcom/twilio/conversations/ConversationsClient$FCMToken;Lcom/twilio/conversations/StatusListener;)V", "GetUnregisterFCMToken_Lcom_twilio_conversations_ConversationsClient_FCMToken_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void UnregisterFCMToken (global::Twilio.Conversations.IConversationsClient.FCMToken? p0, global::Twilio.Conversations.IStatusListener? p1);

		[Register ("updateToken", "(Ljava/lang/String;Lcom/twilio/conversations/StatusListener;)V", "GetUpdateToken_Ljava_lang_String_Lcom_twilio_conversations_StatusListener_Handler:Twilio.Conversations.IConversationsClientInvoker, Twilio.Conversations.Droid")]
		void UpdateToken (string p0, global::Twilio.Conversations.IStatusListener? p1);

	}
}
