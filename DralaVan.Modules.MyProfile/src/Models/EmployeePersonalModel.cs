/*
 * Request body for the personal-information update call: birth date, demographic fields, SSN in
 * raw and masked form, name and veteran records, and business details.
 */
using System;

namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeePersonalModel
    {
        /// <summary>
        /// DateOfBirth and Age are both nullable and stored independently; nothing here computes
        /// one from the other.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        public int? Age { get; set; }

        public string Gender { get; set; }

        public string TobaccoUser { get; set; }

        public string SocialSecurityNumber { get; set; }

        public string SocialSecurityNumberMasked { get; set; }

        public string Ethnicity { get; set; }

        public string DisabilityStatus { get; set; }

        public string MaritalStatus { get; set; }

        public virtual EmployeeName Name { get; set; }

        public virtual EmployeeVeteran Veteran { get; set; }

        public string UserId { get; set; }

        public string AlphabeticSort { get; set; }

        public string FEIN { get; set; }

        public bool IsBusiness { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
