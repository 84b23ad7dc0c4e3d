/*
 * Request body for one other-pay item. It holds the type, punch process set, amount and date as
 * strings, client and employee, earning code and flags. It also carries an optional department,
 * work location, note and user key, plus labor links keyed by pay item.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.TimeCard.Models
{
    public class LaborOtherPayAssociation
    {
        /// <summary>
        /// Unlike the punch and hour associations, every id here is a string.
        /// </summary>
        public string PayItemId { get; set; }
        public string LaborCategoryId { get; set; }
        public string LaborCategoryItemId { get; set; }
    }
    
    public class PayItemRequest
    {
        public string PayItemId { get; set; }
        public byte OtherPayTypeId { get; set; }
        public Guid PunchProcessSetId { get; set; }
        public string Amount { get; set; }
        public string Date { get; set; }
        /// <summary>
        /// ScheduleDate is typed as object, so it serializes as whatever runtime type is assigned
        /// to it.
        /// </summary>
        public object ScheduleDate { get; set; }
        public int ClientId { get; set; }
        public long EmployeeUid { get; set; }
        public string EarningCodeUid { get; set; }
        public bool CanBeProcessed { get; set; }
        public bool IsEdited { get; set; }
        public bool IsSystemUpdated { get; set; }
        public long? DepartmentUid { get; set; }
        public long? WorkLocationUid { get; set; }
        public string Note { get; set; }
        public Guid? UserKey { get; set; }
        public List<LaborOtherPayAssociation> LaborOtherPayAssociations { get; set; }
    }
}
