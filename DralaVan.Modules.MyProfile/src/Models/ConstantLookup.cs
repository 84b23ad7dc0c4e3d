using System.Collections.Generic;

namespace DralaVan.Modules.MyProfile.Models
{
    /// <summary>
    /// The client's lookup lists read by the emergency contact form (GetConstantValues).
    /// </summary>
    public class ConstantLookup
    {
        public List<RelationshipType> RelationshipTypes { get; set; }
    }
}
