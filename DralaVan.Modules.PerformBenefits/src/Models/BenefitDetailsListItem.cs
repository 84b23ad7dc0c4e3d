/*
 * One label/value row of a details list, with an optional note; HasNote is set separately from
 * PropertyNote.
 */
namespace DralaVan.Modules.PerformBenefits.Models
{
    public class BenefitDetailsListItem
    {
        public string PropertyName { get; set; }
        public string PropertyValue { get; set; }
        public string PropertyNote { get; set; }
        public bool HasNote { get; set; }
    }
}
