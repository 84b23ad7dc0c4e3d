using System;
using Android.Runtime;
using Java.Interop;

namespace Twilio.Conversations {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.twilio.conversations']/interface[@name='ConversationsClient.ConversationBuilder']"
	[Register ("com/twilio/conversations/ConversationsClient$ConversationBuilder", "", "Twilio.Conversations.IConversationsClientConversationBuilderInvoker")]
	public partial interface IConversationsClientConversationBuilder : IJavaObject, IJavaPeerable {
		[Register ("build", "(Lcom/twilio/conversations/CallbackListener;)V", "GetBuild_Lcom_twilio_conversations_CallbackListener_Handler:Twilio.Conversations.IConversationsClientConversationBuilderInvoker, Twilio.Conversations.Droid")]
		void Build (global::Twilio.Conversations.ICallbackListener p0);

		[Register ("withAttributes", "(Lcom/twilio/conversations/Attributes;)Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;", "GetWithAttributes_Lcom_twilio_conversations_Attributes_Handler:Twilio.Conversations.IConversationsClientConversationBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientConversationBuilder WithAttributes (global::Twilio.Conversations.JsonAttributes p0);

		[Register ("withFriendlyName", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;", "GetWithFriendlyName_Ljava_lang_String_Handler:Twilio.Conversations.IConversationsClientConversationBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientConversationBuilder WithFriendlyName (string p0);

		[Register ("withUniqueName", "(Ljava/lang/String;)Lcom/twilio/conversations/ConversationsClient$ConversationBuilder;", "GetWithUniqueName_Ljava_lang_String_Handler:Twilio.Conversations.IConversationsClientConversationBuilderInvoker, Twilio.Conversations.Droid")]
		global::Twilio.Conversations.IConversationsClientConversationBuilder WithUniqueName (string p0);

	}
}
