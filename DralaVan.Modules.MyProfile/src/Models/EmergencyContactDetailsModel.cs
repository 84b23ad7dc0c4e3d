using System.Collections.Generic;

namespace DralaVan.Modules.MyProfile.Models
{
    /// <summary>
    /// Answer of GetEmergencyContacts: the employee's contacts and whether they may edit them.
    /// </summary>
    public class EmergencyContactDetailsModel
    {
        public List<EmergencyContactModel> EmergencyContacts { get; set; }

        public bool CanEdit { get; set; }
    }
}
