/*
 * Request body for saving an immunization: type, full-immunization status, manufacturer, first and
 * final dates as strings, exemption or not-applicable reason, new files, and Guids of files to
 * delete.
 */
using System;
using System.Collections.Generic;

namespace DralaVan.Modules.MyProfile.Models.Immunization
{
    public class PersonImmunizationRequest
    {
        public Guid Id { get; set; }
        public string ImmunizationType { get; set; }
        public bool ImmunizationStatus { get; set; }
        public string Manufacturer { get; set; }
        public string FirstImmunizationDate { get; set; }
        public string FinalImmunizationDate { get; set; }
        public string ExemptionReason { get; set; }
        public string NotApplicableReason { get; set; }
        /// <summary>
        /// Both lists start empty, so a request built without file changes carries empty lists
        /// rather than null.
        /// </summary>
        public List<ImmunizationDocument> Files { get; set; } = new List<ImmunizationDocument>();
        public List<Guid> DeletedImages { get; set; } = new List<Guid>();
    }
}
