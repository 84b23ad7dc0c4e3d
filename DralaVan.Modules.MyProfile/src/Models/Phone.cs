/*
 * One phone entry of a contact record, with number, uid, type, inactive marker, modification time
 * and owning employee ids.
 */
using System;

namespace DralaVan.Modules.MyProfile.Models
{
    public class Phone
    {
        public string PhoneNumber { get; set; }

        public long PhoneUid { get; set; }

        public string PhoneType { get; set; }

        public DateTime DateModified { get; set; }

        /// <summary>
        /// Inactive is text rather than a bool, and DateModified is non-nullable, so it reads as
        /// DateTime.MinValue when unset.
        /// </summary>
        public string Inactive { get; set; }

        public string UserId { get; set; }

        public string TODPhoneNumber { get; set; }

        public string EmailAddress { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
    }
}
