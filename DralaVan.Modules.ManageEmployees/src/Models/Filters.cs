/*
 * Holds a property name together with an array of filter values for it.
 */
namespace DralaVan.Modules.ManageEmployees.Models
{
    public class Filters
    {
        public string PropertyName { get; set; }
        public string[] FilterValue { get; set; }
    }
}
