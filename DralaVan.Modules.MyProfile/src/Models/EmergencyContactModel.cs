using System;

namespace DralaVan.Modules.MyProfile.Models
{
    /// <summary>
    /// One emergency contact, as listed by GetEmergencyContacts and sent by AddEmergencyContact and
    /// UpdateEmergencyContacts.
    /// </summary>
    public class EmergencyContactModel
    {
        public Guid Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Relationship { get; set; }

        public string PrimaryPhone { get; set; }

        public string AlternatePhone { get; set; }

        public string Email { get; set; }

        public bool IsPrimary { get; set; }

        public string FullName => $"{FirstName} {LastName}".Trim();
    }
}
