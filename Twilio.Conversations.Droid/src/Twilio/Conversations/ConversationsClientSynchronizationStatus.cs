/*
 * Exposes the Java enum ConversationsClient.SynchronizationStatus to .NET as a sealed wrapper
 * class, so its four constants, its integer value and its name and integer lookups can be reached
 * through JNI. Every member goes through the single static _members table, which binds the Java
 * class name to this managed type and resolves field and method IDs from the "name.signature" keys
 * written out in each member. Each constant read fetches the static Java field and hands the
 * returned local reference to Java.Lang.Object.GetObject with TransferLocalRef, so the runtime
 * takes over and releases that reference. No constant is stored in a managed field, so every
 * property or method call crosses into Java again.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Twilio.Conversations
{
	[Register ("com/twilio/conversations/ConversationsClient$SynchronizationStatus", DoNotGenerateAcw = true)]
	public sealed class ConversationsClientSynchronizationStatus : Java.Lang.Enum {
		[Register ("COMPLETED")]
		public static Twilio.Conversations.ConversationsClientSynchronizationStatus Completed {
			get {
				return Java.Lang.Object.GetObject<Twilio.Conversations.ConversationsClientSynchronizationStatus> (_members.StaticFields.GetObjectValue ("COMPLETED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CONVERSATIONS_COMPLETED")]
		public static Twilio.Conversations.ConversationsClientSynchronizationStatus ConversationsCompleted {
			get {
				// The key joins the Java field name and its JNI type signature with a dot. If
				// either part stops matching the Java class, the lookup fails when the property is
				// read, not when the project is built.
				return Java.Lang.Object.GetObject<Twilio.Conversations.ConversationsClientSynchronizationStatus> (_members.StaticFields.GetObjectValue ("CONVERSATIONS_COMPLETED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FAILED")]
		public static Twilio.Conversations.ConversationsClientSynchronizationStatus Failed {
			get {
				return Java.Lang.Object.GetObject<Twilio.Conversations.ConversationsClientSynchronizationStatus> (_members.StaticFields.GetObjectValue ("FAILED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("STARTED")]
		public static Twilio.Conversations.ConversationsClientSynchronizationStatus Started {
			get {
				return Java.Lang.Object.GetObject<Twilio.Conversations.ConversationsClientSynchronizationStatus> (_members.StaticFields.GetObjectValue ("STARTED.Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the Java class handle held by _members. Callers only borrow it and must not
		/// delete it.
		/// </summary>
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
			// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			// which managed type this wrapper binds. Both come from _members, so they always name
			// the enum class itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:RequiresUnreferencedCode", Justification = "https://github.com/dotnet/sdk/issues/17433")][global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced), global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java enum instance. The transfer
		/// argument says whether the wrapper takes over javaReference or leaves it with the caller.
		/// </summary>
		internal ConversationsClientSynchronizationStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe int Value {
			[Register ("getValue", "()I", "")]
			get {
				const string __id = "getValue.()I";
				// getValue is invoked on the wrapped Java object, so the integer is computed on
				// the Java side. It is the counterpart of FromInt.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		[Register ("fromInt", "(I)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", "")]
		public static unsafe Twilio.Conversations.ConversationsClientSynchronizationStatus FromInt (int value)
		{
			// The int goes into a one-slot stack array for the static fromInt call. Which
			// constant, if any, comes back for a given int is decided entirely by the Java method.
			const string __id = "fromInt.(I)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return Java.Lang.Object.GetObject<Twilio.Conversations.ConversationsClientSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", "")]
		public static unsafe Twilio.Conversations.ConversationsClientSynchronizationStatus ValueOf (string name)
		{
			// The name must be the Java constant name, such as "FAILED", not the .NET property
			// name Failed. The Java string is a local reference created here, so the finally block
			// deletes it whether valueOf returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", __args);
				return Java.Lang.Object.GetObject<Twilio.Conversations.ConversationsClientSynchronizationStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;", "")]
		public static unsafe Twilio.Conversations.ConversationsClientSynchronizationStatus[] Values ()
		{
			const string __id = "values.()[Lcom/twilio/conversations/ConversationsClient$SynchronizationStatus;";
			// values() returns a Java array. JNIEnv.GetArray takes over that local reference and
			// builds a managed array holding one wrapper per element.
			return (Twilio.Conversations.ConversationsClientSynchronizationStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Twilio.Conversations.ConversationsClientSynchronizationStatus));
		}

		/// <summary>
		/// Because this field is static, all instances and static members share one set of resolved
		/// IDs. The first string must be the exact JNI name of the nested Java class, with $
		/// separating it from its outer class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$SynchronizationStatus", typeof (ConversationsClientSynchronizationStatus));
	}
}
