/*
 * Tells the Android runtime how to turn Java class names in the com/twilio/conversations package
 * into managed types. RegisterPackages pairs that package prefix with a converter function. When a
 * class from the package is looked up, the converter builds a table of "java:managed" name pairs
 * the first time it runs and reuses it after that. Lookup then finds the managed type name in the
 * table and loads it by name.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		/// <summary>
		/// Stays null until the first lookup fills it in.
		/// </summary>
		private static string [] package_com_twilio_conversations_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays match up by index: the package prefix at position 0 goes with the
			// converter at position 0.
			TypeManager.RegisterPackages (
				new string [] {
					"com/twilio/conversations"
				},
				new Converter<string, Type> [] {
					lookup_com_twilio_conversations_package
				}
			);
		}

		/// <summary>
		/// Type.GetType is given a name string known only at run time, which trimming analysis
		/// cannot follow, so that warning is suppressed here.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// For example, "com/twilio/conversations/Attributes" yields
			// "Twilio.Conversations.JsonAttributes". A Java nested class written with $ maps to a
			// managed nested type written with /. A name missing from the table gives null, and so
			// does Type.GetType when it cannot load the type.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type == null ? null : Type.GetType (type);
		}

		static Type lookup_com_twilio_conversations_package (string klass)
		{
			// The table is built on the first call only, and this check skips the allocation on
			// every later call.
			if (package_com_twilio_conversations_mappings == null) {
				package_com_twilio_conversations_mappings = new string [] {
					"com/twilio/conversations/AggregatedDeliveryReceipt:Twilio.Conversations.AggregatedDeliveryReceipt",
					"com/twilio/conversations/AggregatedDeliveryReceipt$DeliveryAmount:Twilio.Conversations.AggregatedDeliveryReceipt/DeliveryAmount",
					"com/twilio/conversations/Attributes:Twilio.Conversations.JsonAttributes",
					"com/twilio/conversations/BuildConfig:Twilio.Conversations.BuildConfig",
					"com/twilio/conversations/Conversation$ConversationState:Twilio.Conversations.IConversation/ConversationState",
					"com/twilio/conversations/Conversation$ConversationStatus:Twilio.Conversations.IConversation/ConversationStatus",
					"com/twilio/conversations/Conversation$NotificationLevel:Twilio.Conversations.IConversation/NotificationLevel",
					"com/twilio/conversations/Conversation$SynchronizationStatus:Twilio.Conversations.IConversation/SynchronizationStatus",
					"com/twilio/conversations/Conversation$UpdateReason:Twilio.Conversations.IConversation/UpdateReason",
					"com/twilio/conversations/ConversationLimits:Twilio.Conversations.ConversationLimits",
					"com/twilio/conversations/ConversationsClient$ConnectionState:Twilio.Conversations.IConversationsClient/ConnectionState",
					"com/twilio/conversations/ConversationsClient$FCMToken:Twilio.Conversations.IConversationsClient/FCMToken",
					"com/twilio/conversations/ConversationsClient$LogLevel:Twilio.Conversations.IConversationsClient/LogLevel",
					"com/twilio/conversations/ConversationsClient$SynchronizationStatus:Twilio.Conversations.IConversationsClient/SynchronizationStatus",
					"com/twilio/conversations/DetailedDeliveryReceipt:Twilio.Conversations.DetailedDeliveryReceipt",
					"com/twilio/conversations/DetailedDeliveryReceipt$DeliveryStatus:Twilio.Conversations.DetailedDeliveryReceipt/DeliveryStatus",
					"com/twilio/conversations/ListenerException:Twilio.Conversations.ListenerException",
					"com/twilio/conversations/MediaCategory:Twilio.Conversations.MediaCategory",
					"com/twilio/conversations/MediaCategory$Companion:Twilio.Conversations.MediaCategory/CompanionStatic",
					"com/twilio/conversations/Message$UpdateReason:Twilio.Conversations.IMessage/UpdateReason",
					"com/twilio/conversations/NotificationPayload:Twilio.Conversations.NotificationPayload",
					"com/twilio/conversations/NotificationPayload$Type:Twilio.Conversations.NotificationPayload/Type",
					"com/twilio/conversations/Participant$Type:Twilio.Conversations.IParticipant/Type",
					"com/twilio/conversations/Participant$UpdateReason:Twilio.Conversations.IParticipant/UpdateReason",
					"com/twilio/conversations/User$UpdateReason:Twilio.Conversations.IUser/UpdateReason",
				};
			}
			// Returns null for any class in the package that has no entry above.
			return Lookup (package_com_twilio_conversations_mappings, klass);
		}
	}
}
