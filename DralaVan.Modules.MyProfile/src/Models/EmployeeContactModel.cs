/*
 * Request body for the contact update call, grouping one employee's home and work phones, emails,
 * addresses and social profile links, keyed by ClientId and EmployeeUid.
 */
namespace DralaVan.Modules.MyProfile.Models
{
    public class EmployeeContactModel
    {
        public Phone HomePhone { get; set; }

        public Phone HomeMobile { get; set; }

        public Phone WorkPhone { get; set; }

        public Phone WorkFax { get; set; }

        public EmailAddress WorkEmail { get; set; }
        
        /// <summary>
        /// HomeEmail is the only member that starts non-null; every other phone, email and address
        /// stays null until it is assigned.
        /// </summary>
        public EmailAddress HomeEmail { get; set; } = new EmailAddress();

        public Phone PagerNumber { get; set; }

        public EmployeeAddress LegalAddress { get; set; }

        public EmployeeAddress MailingAddress { get; set; }

        public int ClientId { get; set; }

        public long EmployeeUid { get; set; }
        public string LinkedInUrl { get; set; }
        public string TwitterUrl { get; set; }
    }
}
