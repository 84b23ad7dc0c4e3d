/*
 * Holds the parts of one employee's name, ready-made Display and FullName strings, identifiers and
 * business flags; EmployeePersonalModel reaches it through Name.
 */
using System;

namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeeName
    {
        public string Salutation { get; set; }

        public string FirstName { get; set; }

        public string LegalFirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string MaidenName { get; set; }

        public string Suffix { get; set; }

        public string Accredited { get; set; }

        public string Display { get; set; }

        public string FullName { get; set; }

        /// <summary>
        /// This Guid identifier sits beside the numeric EmployeeUid, and nothing here derives one
        /// from the other.
        /// </summary>
        public Guid EmployeeId { get; set; }

        /// <summary>
        /// It is nullable, so an absent employee number stays distinct from zero.
        /// </summary>
        public int? EmployeeNumber { get; set; }

        public bool IsBusiness { get; set; }
        public string UserId { get; set; }

        public string BusinessName { get; set; }

        public string MiddleInitial { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
