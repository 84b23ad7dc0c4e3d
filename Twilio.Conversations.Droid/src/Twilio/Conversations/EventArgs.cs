/*
 * Seven EventArgs subclasses each hold the one or two objects given to their constructor and
 * expose them through read-only P0 and P1 properties. The message and participant classes carry a
 * single IMessage or IParticipant, the synchronization class carries an IConversation, and both
 * typing classes carry a conversation and a participant. No setters exist, so the values stay
 * fixed after construction.
 */
using System;

namespace Twilio.Conversations
{
    public class MessageAddedEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor and never changed afterwards.
        /// </summary>
        private IMessage p0;

        /// <summary>
        /// The argument is stored without a null check, so P0 returns null if null is passed in.
        /// </summary>
        public MessageAddedEventArgs(IMessage p0)
        {
            this.p0 = p0;
        }

        public IMessage P0
        {
            get
            {
                return p0;
            }
        }
    }

    public class MessageDeletedEventArgs : EventArgs
    {
        private IMessage p0;

        public MessageDeletedEventArgs(IMessage p0)
        {
            this.p0 = p0;
        }

        public IMessage P0
        {
            get
            {
                return p0;
            }
        }
    }

    /// <summary>
    /// Same single-value layout as the message classes, but the value is an IParticipant.
    /// </summary>
    public class ParticipantAddedEventArgs : EventArgs
    {
        private IParticipant p0;

        public ParticipantAddedEventArgs(IParticipant p0)
        {
            this.p0 = p0;
        }

        public IParticipant P0
        {
            get
            {
                return p0;
            }
        }
    }

    public class ParticipantDeletedEventArgs : EventArgs
    {
        private IParticipant p0;

        public ParticipantDeletedEventArgs(IParticipant p0)
        {
            this.p0 = p0;
        }

        public IParticipant P0
        {
            get
            {
                return p0;
            }
        }
    }

    public class SynchronizationChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Unlike the other single-value classes, this one holds the conversation itself.
        /// </summary>
        private IConversation p0;

        public SynchronizationChangedEventArgs(IConversation p0)
        {
            this.p0 = p0;
        }

        public IConversation P0
        {
            get
            {
                return p0;
            }
        }
    }

    public class TypingEndedEventArgs : EventArgs
    {
        private IConversation p0;
        private IParticipant p1;

        /// <summary>
        /// Argument order sets the properties: the conversation becomes P0 and the participant
        /// becomes P1.
        /// </summary>
        public TypingEndedEventArgs(IConversation p0, IParticipant p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public IConversation P0
        {
            get
            {
                return p0;
            }
        }

        public IParticipant P1
        {
            get
            {
                return p1;
            }
        }
    }

    public class TypingStartedEventArgs : EventArgs
    {
        private IConversation p0;
        private IParticipant p1;

        /// <summary>
        /// Same layout as TypingEndedEventArgs, so P0 is the conversation and P1 the participant.
        /// </summary>
        public TypingStartedEventArgs(IConversation p0, IParticipant p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        public IConversation P0
        {
            get
            {
                return p0;
            }
        }

        public IParticipant P1
        {
            get
            {
                return p1;
            }
        }
    }
}
