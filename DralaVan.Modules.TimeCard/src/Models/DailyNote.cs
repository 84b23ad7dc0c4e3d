/*
 * Property bag for one dated note of an employee, with a flag for sending a notification.
 */
using System;

namespace DralaVan.Modules.TimeCard.Models
{
    public class DailyNote
    {  
        public Guid DailyNoteId { get; set; }
        public Guid NoteId { get; set; }
        public long ClientId { get; set; }
        public long EmployeeUid { get; set; }
        public string Note { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// DisplayDate is set separately and is not derived from Date here, so the two can disagree
        /// unless they are set together.
        /// </summary>
        public string DisplayDate { get; set; }
        public bool SendNotification { get; set; }
    }
}
