/*
 * Full details of a one-on-one: facilitator and participant, times kept as strings, permission
 * flags, recurrence rule, question set, attachments and snapshot.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

    public class OneOnOneDetailsModel
    {
        public int Pk { get; set; }
        public string Name { get; set; }
        public UserProfileType Facilitator { get; set; }
        public UserProfileType Participant { get; set; }
        /// <summary>
        /// StartTime, CompletedDatetime and EndTime stay raw strings; nothing here parses them.
        /// </summary>
        public string StartTime { get; set; }
        public string CompletedDatetime { get; set; }
        public string EndTime { get; set; }
        public bool ManagementTreesCanView { get; set; }
        public bool ManagersCanView { get; set; }
        public int RruleSequenceNumber { get; set; }
        public bool CanComplete { get; set; }
        public bool CanUncomplete { get; set; }
        public bool CanBeFinalized { get; set; }
        public bool CanDelete { get; set; }
        public Rrule Rrule { get; set; }
        public QuestionSet QuestionSet { get; set; }
        public bool CreatorNotesShared { get; set; }
        public bool TargetNotesShared { get; set; }
        /// <summary>
        /// Attachments arrive as a connection, with TotalCount and edges that each wrap one
        /// attachment.
        /// </summary>
        public Connection<Attachments> Attachments { get; set; }
        public Snapshot Snapshot { get; set; }
    }
