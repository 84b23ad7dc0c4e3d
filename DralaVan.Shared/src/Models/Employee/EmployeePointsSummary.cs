/*
 * Holds an employee's attendance points total and the point entries behind it. Each entry is tied
 * to time card exception ids and carries its dates, minutes and processing timestamps.
 */
namespace DralaVan.Shared.Models.Employee
{
    public class EmployeePointsSummary
    {
        /// <summary>
        /// Total is stored as its own value and is not summed from the entries.
        /// </summary>
        public decimal? Total { get; set; }
        public List<PointsIncidentsPoints>? PointsIncidentsPoints { get; set; }
    }

    public class PointsIncidentsPoints
    {
        public Guid Id { get; set; }
        public Guid PointsIncidentsPointsId { get; set; }
        public Guid TimeCardExceptionPolicyId { get; set; }
        public Guid TimeCardExceptionId { get; set; }
        public Guid TimeCardExceptionOccurrenceId { get; set; }
        public Guid ReasonCategoryId { get; set; }
        public int ClientId { get; set; } = 0;
        public long EmployeeUid { get; set; } = 0;
        public DateTime Datetime { get; set; }
        /// <summary>
        /// IncidentDate formats with the current culture, so its "/" separator can change with the
        /// culture. IncidentTime fixes the invariant culture, so 14:05 gives "02:05 PM".
        /// </summary>
        public string IncidentDate => Datetime.Date.ToString("MM/dd/yyyy");
        public string IncidentTime => Datetime.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture);
        public decimal? Points { get; set; }
        public string Incident { get; set; }
        public string Name { get; set; }
        public DateTime? PayPeriodStartDate { get; set; }
        public DateTime? PayPeriodEndDate { get; set; }
        public string Status { get; set; }
        public DateTime? EventRaisedDateTime { get; set; }
        public DateTime? QueueInsertedDateTime { get; set; }
        public DateTime? QueueProcessedDateTime { get; set; }
        public int? ExceptionMinutes { get; set; }
        public long? SupervisorEmpUID { get; set; }
        public Guid? UserId { get; set; }
        /// <summary>
        /// IsImported starts as false rather than null, so null appears only if it is assigned
        /// explicitly.
        /// </summary>
        public bool? IsImported { get; set; } = false;
    }
}
