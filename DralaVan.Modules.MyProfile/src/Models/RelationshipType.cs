/*
 * A relationship type, given as a code with its description.
 */
namespace DralaVan.Modules.MyProfile.Models
{
    public class RelationshipType
    {
        public string code { get; set; }
        public string description { get; set; }
    }
}
