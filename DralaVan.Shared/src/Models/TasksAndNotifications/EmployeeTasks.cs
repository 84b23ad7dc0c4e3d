/*
 * Models an employee task with computed display text: dates use current-culture formats, and
 * labels come from ResourceHelper lookups chosen by TaskType, TemplateType and the days left until
 * DueDate. Reading DueDateDisplay also sets TaskDueState.
 */
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using System.Text.Json.Serialization;

namespace DralaVan.Shared.Models.TasksAndNotifications
{
    public class EmployeeTask
    {
        public Guid Id { get; set; }

        public Guid CorrelationId { get; set; }

        public string TaskType { get; set; }

        public string TaskStatus { get; set; }

        public string TaskDescription { get; set; }

        public DateTime TaskDateTime { get; set; }

        /// <summary>
        /// The d and g formats give the culture's short date and short date with short time.
        /// </summary>
        public string DisplayTaskDateTime => TaskDateTime.ToString("d");


        public DateTime TaskAssignedDateTime { get; set; }

        public string DisplayTaskAssignedDateTime => TaskAssignedDateTime.ToString("g");

        public DateTime DueDate { get; set; }

        public string DisplayDueDate => DueDate.ToString("d");

        public Guid TaskInitiatorUserId { get; set; }

        public string TaskInitiatorName { get; set; }

        public string TaskInitiatedForName { get; set; }

        public string AssignedToName { get; set; }

        public int EventId { get; set; }

        public string EventDescription { get; set; }

        public string EventUrl { get; set; }

        public int? ClientId { get; set; }

        public string ClientName { get; set; }

        public long EmployeeId { get; set; }

        public Guid? NewHireId { get; set; }

        public string Priority { get; set; }

        public string PriorityDisplayOrder { get; set; }

        public TaskTemplateType TemplateType { get; set; }

        public TaskDueState TaskDueState { get; set; }

        /// <summary>
        /// Matches TaskType exactly, case included; any other value, such as a lowercase "manual",
        /// falls back to EventDescription.
        /// </summary>
        public string TaskTypeDisplay => TaskType switch
        {
            "Manual" => ResourceHelper.GetText("Manual"),
            "Task List" => ResourceHelper.GetText("TaskList"),
            _ => EventDescription
        };

        /// <summary>
        /// Joins the Due text, the abbreviated weekday and month, the unpadded day number and the
        /// four-digit year.
        /// </summary>
        private string DueDateHumanized => $"{ResourceHelper.GetText("Due")} {DueDate.ToString("ddd, MMM")} {DueDate.Day} {DueDate.ToString("yyyy")}";

        public string DueDateDisplay
        {
            get
            {
                // Whole calendar days between today and the due date; time of day is dropped on
                // both sides, so a task due later today gives 0.
                var days = (DueDate.Date - DateTime.Today).Days;
                string displayStr;

                // Beyond ten days the humanized date is returned early with its own due state,
                // skipping the relative text.
                if (days > 10)
                {
                    TaskDueState = TaskDueState.DueDateGreaterThan10Days;
                    return DueDateHumanized;
                }
                // Zero gives the today text, 1 to 10 give DueIn plus the count and a lowercased
                // Day or Days resource, and negatives give past due; 3 yields DueIn, 3, the
                // lowercased Days text and an exclamation mark.
                displayStr = days switch
                {
                    0 => ResourceHelper.GetText("DueToday"),
                    >= 0 => $"{ResourceHelper.GetText("DueIn")} {days} {(days == 1 ? ResourceHelper.GetText("Day").ToLower() : ResourceHelper.GetText("Days").ToLower())}!",
                    _ => ResourceHelper.GetText("PastDue"),
                };

                // Today, tomorrow and past-due all count as DueTodayOrPastDue. For example, -5 gives PastDue
                // text with state DueTodayOrPastDue, and 2 to 10 give DueIn10DaysOrLess.
                TaskDueState = days <= 1 ? TaskDueState.DueTodayOrPastDue : TaskDueState.DueIn10DaysOrLess;

                return displayStr;
            }
        }

        public string OnlineOnlyMessage
        {
            get
            {
                // Only GotoWeb templates get a type-specific message; TaskType is lowercased
                // first, so it must be non-null for them, and two spellings of enrollment and
                // three workflow names share messages.
                if (TemplateType != TaskTemplateType.GotoWeb)
                    return ResourceHelper.GetText("DefaultOnlineOnly");
                return TaskType.ToLower() switch
                {
                    "acknowledgement" => ResourceHelper.GetText("AcknowledgementOnlineOnly"),
                    "enrolment" or "enrollment" => ResourceHelper.GetText("EnrollmentOnlineOnly"),
                    "workflow" or "workflow nonapproval" or "platform workflow" => ResourceHelper.GetText("WorkflowOnlineOnly"),
                    _ => ResourceHelper.GetText("DefaultOnlineOnly"),
                };
            }
        }
    }

    public class SubmitWorkflowInstanceActivityRequest
    {
        public SubmitActionType SubmitActionType { get; set; }
        public string Notes { get; set; }
    }
}
