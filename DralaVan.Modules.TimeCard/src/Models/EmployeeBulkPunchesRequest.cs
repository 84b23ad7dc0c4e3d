/*
 * Request body that bundles many punches for one employee and client. Each punch carries its time,
 * an optional department and work location, activity, status, note, source, a transfer flag and
 * its labor associations.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Models
{
    public class EmployeeBulkPunchesRequest
    {
        /// <summary>
        /// Every new instance gets a fresh Guid string, so each request has its own id unless a
        /// caller overwrites it.
        /// </summary>
        public string CorrelationId { get; set; } = Guid.NewGuid().ToString();
        public int ClientId { get; set; }
        public long EmployeeUid { get; set; }
        public List<EmployeePunchData> PunchList { get; set; }
    }

    public class EmployeePunchData
    {
        public DateTime PunchDateTime { get; set; }
        public long? DepartmentUid { get; set; }
        public string Activity { get; set; }
        public string Status { get; set; }
        public string Note { get; set; }
        public string Source { get; set; }
        public bool IsTransfer { get; set; }
        public long? WorkLocationId { get; set; }
        public List<LaborPunchAssociation> LaborAssociations { get; set; }
    }
}
