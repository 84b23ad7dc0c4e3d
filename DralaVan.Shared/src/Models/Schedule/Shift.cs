/*
 * Holds one shift with its raw times, place, position, department and contact details, break data
 * and request flags. Breaks appear twice: as a list of BreakRule values and as four string fields
 * for the first and second break's start and end. Labor data is a dictionary keyed by Guid with
 * LaborCode values.
 */
using System.Text.Json.Serialization;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.Schedule;
public class Shift
{
    public Guid Id { get; set; }

    public DateTime StartAt { get; set; }
    public DateTime EndAt { get; set; }

    public string LocationName { get; set; }

    public string PositionName { get; set; }

    public string Title { get; set; }

    public string DepartmentName { get; set; }

    public string WorkSiteName { get; set; }

    public string ActivityTypeName { get; set; }

    public string Notes { get; set; }

    public string Color { get; set; }

    public string PositionColor { get; set; }

    public string ActivityTypeColor { get; set; }

    /// <summary>
    /// Nullable, so a shift with no distance value holds null rather than zero.
    /// </summary>
    public double? Distance { get; set; }

    public string WorkSiteAddrLine1 { get; set; }

    public string WorkSiteAddrLine2 { get; set; }

    public string WorkSiteCity { get; set; }

    public string WorkSiteState { get; set; }

    public List<BreakRule> BreakRules { get; set; }

    public string Break1Start { get; set; }

    public string Break1End { get; set; }

    public string Break2Start { get; set; }

    public string Break2End { get; set; }

    public string WorkSitePhone { get; set; }

    public bool IsPublished { get; set; }

    public Guid EmployeeId { get; set; }

    public string EmployeeName { get; set; }

    public Guid PositionId { get; set; }

    public Guid LocationId { get; set; }

    public Guid DepartmentId { get; set; }

    public string LocationAddressLine1 { get; set; }

    public string LocationAddressLine2 { get; set; }

    public string LocationPhone { get; set; }

    public string LocationCountry { get; set; }

    public string LocationCity { get; set; }

    public string LocationState { get; set; }

    /// <summary>
    /// Nullable request flags keep null apart from false.
    /// </summary>
    public bool? HasTradeRequest { get; set; }

    public bool? HasDropRequest { get; set; }

    public bool? HasCoverRequest { get; set; }

    public bool IsRepeated { get; set; }

    public DateTime? RepeatedShiftDate { get; set; }

    public int? RepeatedShiftId { get; set; }

    public ShiftAcknowledgementStatus? AcknowledgementStatus { get; set; }
    /// <summary>
    /// Keyed by Guid, so each key holds at most one LaborCode; adding a duplicate key with Add
    /// throws, while the indexer overwrites the earlier entry.
    /// </summary>
    public Dictionary<Guid, LaborCode> LaborCategories { get; set; }

    public Guid? WorkLocationId { get; set; }

    public string WorkLocationName { get; set; }
}
