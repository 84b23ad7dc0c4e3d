/*
 * Adds day and request GUIDs to the inherited accrual day fields.
 */
namespace DralaVan.Modules.TimeOff.Models {
    public class TimeOffRequestDayDetail : TimeOffRequestDayForAccruals {
        public Guid TimeOffRequestDayId { get; set; }
        public Guid TimeOffRequestId { get; set; }
    }
}
