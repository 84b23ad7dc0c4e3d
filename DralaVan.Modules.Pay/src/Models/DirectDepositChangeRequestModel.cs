/*
 * Holds one workflow instance and its data: who it concerns, when it began, who must approve the
 * current step and which fields changed. It also gives a display form of the start time.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.Pay.Models
{
  public class DirectDepositChangeRequestModel
    {
        public string WorkflowInstanceId { get; set; }
        public int CompanyId { get; set; }
        public long EmployeeUid { get; set; }
        public string EmployeeFullName { get; set; }
        public string WorkflowName { get; set; }
        public DateTime DateInitiated { get; set; }
        /// <summary>
        /// The custom pattern uses a 12-hour clock with an AM/PM suffix and two spaces before the
        /// time. A start at 14:05:09 shows its time as 02:05:09PM.
        /// </summary>
        public string DateTimeFormatted { get { return DateInitiated.ToString("MM/dd/yyyy  hh:mm:sstt"); } }
        public List<string> CurrentStepApprovers { get; set; }

        public List<ChangedField> ChangedFields { get; set; }
        public string SubjectDescriptivePrefix { get; set; }
    }
}
