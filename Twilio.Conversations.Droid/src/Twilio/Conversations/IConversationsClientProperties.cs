/*
 * Exposes the Java nested type ConversationsClient$Properties to managed code as a read-only
 * interface with four getters: an int timeout, two booleans and a region string. Each getter is
 * tied to its Java method by name and JNI signature. The invoker type named in the class attribute
 * makes the actual calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	/// <summary>
	/// The third string names the invoker that wraps a raw Java handle of this type when it reaches
	/// managed code without a managed peer.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/ConversationsClient$Properties", "", "Twilio.Conversations.IConversationsClientPropertiesInvoker")]
	public interface IConversationsClientProperties : IJavaObject {


		int CommandTimeout {
			[Register ("getCommandTimeout", "()I", "GetGetCommandTimeoutHandler:Twilio.Conversations.IConversationsClientPropertiesInvoker, Twilio.Conversations.Droid")]
			get;
		}

		/// <summary>
		/// The Java getter is getDeferCA, and the builder sets this value through
		/// setDeferCertificateTrustToPlatform. The Register strings, not the C# names, must match
		/// Java exactly.
		/// </summary>
		bool DeferCA {
			[Register ("getDeferCA", "()Z", "GetGetDeferCAHandler:Twilio.Conversations.IConversationsClientPropertiesInvoker, Twilio.Conversations.Droid")]
			get;
		}

		bool IsUseProxy {
			[Register ("isUseProxy", "()Z", "GetIsUseProxyHandler:Twilio.Conversations.IConversationsClientPropertiesInvoker, Twilio.Conversations.Droid")]
			get;
		}

		string Region {
			[Register ("getRegion", "()Ljava/lang/String;", "GetGetRegionHandler:Twilio.Conversations.IConversationsClientPropertiesInvoker, Twilio.Conversations.Droid")]
			get;
		}

	}
}
