/*
 * Describes one shift in display-ready form: dates, interval, duration and distance arrive as
 * preformatted strings next to the raw StartAt and EndAt, and the shift color exists both as text
 * and as a MAUI Color. Breaks come as BreakRuleFormated text entries and labor codes as a plain
 * list, where Shift stores BreakRule values and a Guid-keyed dictionary.
 */
using System.Text.Json.Serialization;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.Schedule;

public class NextShiftDetails
{
    public Guid Id { get; set; }

    public string EmployeeName { get; set; }

    public string LocationName { get; set; }

    public string PositionName { get; set; }

    public string Title { get; set; }

    public string DepartmentName { get; set; }

    public string WorkSiteName { get; set; }

    public string ActivityTypeName { get; set; }

    public string ShiftInterval { get; set; }

    public string ShiftDayName { get; set; }

    public string ShiftDate { get; set; }

    public string Notes { get; set; }

    public string ShiftDuration { get; set; }

    public string Color { get; set; }

    /// <summary>
    /// A MAUI Color value ready for binding, kept beside the Color string; nothing in this type
    /// keeps the two in step.
    /// </summary>
    public  Microsoft.Maui.Graphics.Color ShiftColor { get; set; }

    public string ShiftFullDateFormat { get; set; }

    public string PositionColor { get; set; }

    public string ActivityTypeColor { get; set; }

    /// <summary>
    /// Null when no distance is set; ShiftDistanceFormated is a separate string and is not computed
    /// from this value.
    /// </summary>
    public double? ShiftDistance { get; set; }

    public string WorkSiteAddrLine1 { get; set; }

    public string WorkSiteAddrLine2 { get; set; }

    public List<BreakRuleFormated> BreakRules { get; set; }

    public Guid? EmployeeId { get; set; }

    public Guid PositionId { get; set; }

    public Guid DepartmentId { get; set; }

    public Guid LocationId { get; set; }

    public string LocationAddressLine1 { get; set; }

    public string LocationAddressLine2 { get; set; }

    public string LocationPhone { get; set; }

    public string LocationCountry { get; set; }

    public string LocationCity { get; set; }

    public string LocationState { get; set; }

    public string WorkSitePhone { get; set; }

    public string WorkSiteCity { get; set; }

    public string WorkSiteState { get; set; }
    public string ShiftDistanceFormated { get; set; }

    public bool HasPendingRequest { get; set; }

    /// <summary>
    /// These request flags are nullable, so null stays distinct from false, unlike
    /// HasPendingRequest, which is a plain bool.
    /// </summary>
    public bool? HasTradeRequest { get; set; }

    public bool? HasCoverRequest { get; set; }

    public bool? HasDropRequest { get; set; }
    public bool? HasAcknowledgementStatus { get; set; }

    public DateTime? StartAt { get; set; }

    public DateTime? EndAt { get; set; }

    public bool IsRepeated { get; set; }

    public DateTime? RepeatedShiftDate { get; set; }

    public int? RepeatedShiftId { get; set; }

    public ShiftAcknowledgementStatus? AcknowledgementStatus { get; set; }

    public List<LaborCode> LaborCodes { get; set; }

    public Guid? WorkLocationId { get; set; }

    public string WorkLocationName { get; set; }
}
