/*
 * Event argument classes that carry an updated message or participant together with the reason for
 * the update. Each stores both values once in its constructor and exposes them through the
 * read-only properties P0 and P1.
 */
using System;
using Android.Runtime;

namespace Twilio.Conversations {
	public class MessageUpdatedEventArgs : global::System.EventArgs
	{
		/// <summary>
		/// Either argument may be null, and the constructor stores whatever it is given without
		/// checking it.
		/// </summary>
		public MessageUpdatedEventArgs (global::Twilio.Conversations.IMessage? p0, global::Twilio.Conversations.IMessage.UpdateReason? p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Twilio.Conversations.IMessage? p0;

		public global::Twilio.Conversations.IMessage? P0 {
			get { return p0; }
		}
		global::Twilio.Conversations.IMessage.UpdateReason? p1;

		public global::Twilio.Conversations.IMessage.UpdateReason? P1 {
			get { return p1; }
		}
	}

	public class ParticipantUpdatedEventArgs : global::System.EventArgs
	{
		public ParticipantUpdatedEventArgs (global::Twilio.Conversations.IParticipant? p0, global::Twilio.Conversations.IParticipant.UpdateReason? p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		global::Twilio.Conversations.IParticipant? p0;

		public global::Twilio.Conversations.IParticipant? P0 {
			get { return p0; }
		}
		global::Twilio.Conversations.IParticipant.UpdateReason? p1;

		public global::Twilio.Conversations.IParticipant.UpdateReason? P1 {
			get { return p1; }
		}
	}

}
