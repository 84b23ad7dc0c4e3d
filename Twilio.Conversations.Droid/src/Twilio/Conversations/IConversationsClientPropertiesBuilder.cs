/*
 * Binds the Java builder ConversationsClient$Properties$Builder as a fluent interface. Each setter
 * passes one value to Java and, by its JNI signature, returns the builder, so calls can be chained
 * in any order. CreateProperties ends the chain by returning an IConversationsClientProperties
 * that holds the values set so far. Each member's Register attribute names the Java method, its
 * signature and the handler in the invoker that carries the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	[global::Android.Runtime.RegisterAttribute ("com/twilio/conversations/ConversationsClient$Properties$Builder", "", "Twilio.Conversations.IConversationsClientPropertiesBuilderInvoker")]
	public interface IConversationsClientPropertiesBuilder : IJavaObject {

		/// <summary>
		/// Signature ()L...Properties; means no arguments and a Java Properties object as the
		/// result, which surfaces as the interface in IConversationsClientProperties.cs.
		/// </summary>
		[Register ("createProperties", "()Lcom/twilio/conversations/ConversationsClient$Properties;", "GetCreatePropertiesHandler:Twilio.Conversations.IConversationsClientPropertiesBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientProperties CreateProperties ();

		/// <summary>
		/// (I) marks a 32-bit Java int, so any C# int passes unchanged. Range checks, if any,
		/// happen on the Java side.
		/// </summary>
		[Register ("setCommandTimeout", "(I)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;", "GetSetCommandTimeout_IHandler:Twilio.Conversations.IConversationsClientPropertiesBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientPropertiesBuilder SetCommandTimeout (int p0);

		/// <summary>
		/// (Z) is a Java boolean. The matching getter on the properties interface is DeferCA, not a
		/// name built from this setter.
		/// </summary>
		[Register ("setDeferCertificateTrustToPlatform", "(Z)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;", "GetSetDeferCertificateTrustToPlatform_ZHandler:Twilio.Conversations.IConversationsClientPropertiesBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientPropertiesBuilder SetDeferCertificateTrustToPlatform (bool p0);

		/// <summary>
		/// The C# string crosses to Java as java.lang.String, per the (Ljava/lang/String;) argument
		/// descriptor.
		/// </summary>
		[Register ("setRegion", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;", "GetSetRegion_Ljava_lang_String_Handler:Twilio.Conversations.IConversationsClientPropertiesBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientPropertiesBuilder SetRegion (string p0);

		[Register ("setUseProxy", "(Z)Lcom/twilio/conversations/ConversationsClient$Properties$Builder;", "GetSetUseProxy_ZHandler:Twilio.Conversations.IConversationsClientPropertiesBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientPropertiesBuilder SetUseProxy (bool p0);

	}
}
