/*
 * Holds an activity type with an id, name, color and effective date range; the end date is
 * nullable and the start date is not.
 */
using System;

namespace DralaVan.Modules.Schedule.Models
{
    public class ActivityTypeModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime EffectiveStartDate { get; set; }
        public DateTime? EffectiveEndDate { get; set; }
        public string Color { get; set; }
    }
}
