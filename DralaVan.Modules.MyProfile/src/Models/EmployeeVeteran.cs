/*
 * Veteran details for one employee, reached from EmployeePersonalModel.Veteran, with fields
 * recording who created and who last updated them.
 */
using System;

namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeeVeteran
    {
        public string VeteranStatus { get; set; }

        public DateTime? DischargeDate { get; set; }
          
        /// <summary>
        /// These flags are nullable bools, so each one has three states: true, false and unset.
        /// </summary>
        public bool? HasArmedForcesServiceMedal { get; set; }

        public bool? IsDisabled { get; set; }

        public bool? IsOtherProtected { get; set; }

        public bool? IsRecentlySeparated { get; set; }

        public bool? IsSpecialDisabled { get; set; }

        public bool? IsVietnamEra { get; set; }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
