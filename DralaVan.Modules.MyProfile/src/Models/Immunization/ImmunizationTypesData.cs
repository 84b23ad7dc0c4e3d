/*
 * Lookup lists for the immunization form: immunization types, plus not-applicable reasons,
 * manufacturers and exemption reasons as TypeData entries.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.MyProfile.Models.Immunization
{
    public class ImmunizationTypesData
    {
        public List<ImmunizationType> ImmunizationTypes { get; set; }
        public List<TypeData> NotApplicableReasonTypes { get; set; }
        public List<TypeData> ManufacturerTypes { get; set; }
        public List<TypeData> ExemptionReasonTypes { get; set; }
    }

    public class TypeData {
        public int Id { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// ShowInDropDown holds text, not a bool.
        /// </summary>
        public string ShowInDropDown { get; set; }
    }
}
