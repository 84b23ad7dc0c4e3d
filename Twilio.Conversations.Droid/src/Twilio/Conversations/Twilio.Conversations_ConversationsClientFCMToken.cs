/*
 * Wraps a Java object that holds a token string, created from C# or received from Java, and reads
 * the string back through the Token property. The constructor builds the Java object and ties it
 * to this managed instance, while GetGetTokenHandler and n_GetToken form the route by which Java
 * can reach a managed override of Token. The class is not sealed, so a subclass can replace Token
 * and Java calls to getToken will reach it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations
{
	/// <summary>
	/// Maps onto the nested Java class FCMToken inside ConversationsClient.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/twilio/conversations/ConversationsClient$FCMToken", DoNotGenerateAcw = true)]
	public class ConversationsClientFCMToken : global::Java.Lang.Object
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

		/// <summary>
		/// Wraps an existing Java object; the transfer value decides whether the reference is taken
		/// over.
		/// </summary>
		protected ConversationsClientFCMToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getToken;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate once and reuses it; the Register attribute on Token names
		/// this method as the handler source.
		/// </summary>
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
			return cb_getToken;
		}

		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame; the returned
			// string becomes a new local reference handed back to Java.
			global::Twilio.Conversations.ConversationsClientFCMToken __this = global::Java.Lang.Object.GetObject<global::Twilio.Conversations.ConversationsClientFCMToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Token);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.FCMToken']/constructor[@name='ConversationsClient.FCMToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ConversationsClientFCMToken (string token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists and this managed instance is only
			// being attached to it, so a second Java object is not made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_token);
				// The handle is attached before FinishCreateInstance, so the peer is registered
				// when the Java constructor runs and can reach overrides; the string reference is
				// deleted in finally whatever happens.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		public virtual unsafe string Token {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.twilio.conversations']/class[@name='ConversationsClient.FCMToken']/method[@name='getToken' and count(parameter)=0]"
			[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
			get {
				const string __id = "getToken.()Ljava/lang/String;";
			
				try {
					// A virtual call, so a managed subclass override is honoured; the result's
					// local reference is released after conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Shared member table for this class, built once when the type initializes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/twilio/conversations/ConversationsClient$FCMToken", typeof (ConversationsClientFCMToken));
	}
}
