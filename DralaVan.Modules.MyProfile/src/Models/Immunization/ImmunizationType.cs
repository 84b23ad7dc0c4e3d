/*
 * One immunization type option, with a numeric id and a display description.
 */
namespace DralaVan.Modules.MyProfile.Models.Immunization
{
    public class ImmunizationType
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
