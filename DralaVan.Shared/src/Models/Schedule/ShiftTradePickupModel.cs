/*
 * Models a shift trade request read as JSON through Newtonsoft. ShiftTradePickupModel ties a
 * request id, status, note and timestamp to two shift snapshots, the other employee's shift and
 * the current employee's shift, and TradeShiftData pairs that model with a request type.
 * AnotherEmployeeShift also derives a hex color and a display string from its own fields.
 */
using Newtonsoft.Json;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.Schedule;

public class AnotherEmployeeShift
{
    [JsonProperty("id")]
    public long Id { get; set; }

    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }

    [JsonProperty("shiftColor")]
    public string ShiftColor { get; set; }

    /// <summary>
    /// Duration arrives as a float hour count from JSON and is not recomputed from StartAt and
    /// EndAt.
    /// </summary>
    [JsonProperty("durationInHours")]
    public float DurationInHours { get; set; }

    [JsonProperty("employeeName")]
    public string EmployeeName { get; set; }

    [JsonProperty("employeeId")]
    public Guid? EmployeeId { get; set; }

    [JsonProperty("photoUrl")]
    public string PhotoUrl { get; set; }

    [JsonProperty("department")]
    public string Department { get; set; }

    [JsonProperty("position")]
    public string Position { get; set; }

    [JsonProperty("locationId")]
    public Guid LocationId { get; set; }

    [JsonProperty("locationName")]
    public string LocationName { get; set; }

    [JsonProperty("locationTruncatedName")]
    public string LocationTruncatedName { get; set; }

    [JsonProperty("pickupStatus")]
    public RequestStatus PickupStatus { get; set; }

    [JsonProperty("approveStatus")]
    public RequestStatus ApproveStatus { get; set; }

    [JsonProperty("activityTypeName")]
    public string ActivityTypeName { get; set; }

    [JsonProperty("activityTypeColor")]
    public string ActivityTypeColor { get; set; }

    /// <summary>
    /// These break fields carry no JsonProperty attribute, so Newtonsoft binds them by property
    /// name; the TimeSpan fields hold times of day and the DateTime fields full date-times, and
    /// nothing here keeps each pair consistent.
    /// </summary>
    public TimeSpan? Break1Start { get; set; }
    public DateTime? Break1StartAt { get; set; }
    public TimeSpan? Break1End { get; set; }
    public DateTime? Break1EndAt { get; set; }
    public TimeSpan? Break2Start { get; set; }
    public DateTime? Break2StartAt { get; set; }
    public TimeSpan? Break2End { get; set; }
    public DateTime? Break2EndAt { get; set; }

    /// <summary>
    /// Prefixes the stored color with a hash sign, so "FF8800" becomes "#FF8800"; a null ShiftColor
    /// yields just "#".
    /// </summary>
    public string ShiftHexColor => "#" + ShiftColor;

    public string ShiftDuration
    {
        get
        {
            // Uses a 12-hour clock with the current culture's AM/PM designator and prints the date
            // only for the start, so a shift from 09:00 to 17:30 ends in "09:00 AM - 05:30 PM"
            // under an English culture, and an overnight end shows no date.
            return $"{this.StartAt:ddd, dd/MM - hh:mm tt} - {this.EndAt:hh:mm tt}";
        }
    }

    [JsonProperty("laborCategories")]
    public Dictionary<Guid, LaborCode> LaborCategories { get; set; }

    public Guid? WorkLocationId { get; set; }

    [JsonProperty("workLocationNmae")]
    public string WorkLocationName { get; set; }
}

public class CurrentEmployeeShift
{
    [JsonProperty("id")]
    public long? Id { get; set; }

    [JsonProperty("locationId")]
    public Guid LocationId { get; set; }

    [JsonProperty("locationName")]
    public string LocationName { get; set; }

    [JsonProperty("locationTruncatedName")]
    public string LocationTruncatedName { get; set; }

    [JsonProperty("positionName")]
    public string PositionName { get; set; }

    [JsonProperty("departmentName")]
    public string DepartmentName { get; set; }

    [JsonProperty("department")]
    public string Department { get; set; }

    [JsonProperty("position")]
    public string Position { get; set; }

    [JsonProperty("employeeName")]
    public string EmployeeName { get; set; }

    [JsonProperty("employeeId")]
    public Guid? EmployeeId { get; set; }

    /// <summary>
    /// Mapped to a capitalized SubmitNote key, while ShiftTradePickupModel reads its note from
    /// submitNote.
    /// </summary>
    [JsonProperty("SubmitNote")]
    public string SubmitNote { get; set; }

    [JsonProperty("startAt")]
    public DateTime StartAt { get; set; }

    [JsonProperty("endAt")]
    public DateTime EndAt { get; set; }

    [JsonProperty("durationInHours")]
    public float DurationInHours { get; set; }

    [JsonProperty("shiftRequestOptionId")]
    public long? ShiftRequestOptionId { get; set; }

    /// <summary>
    /// Nullable here and read from pickUpStatus, whereas AnotherEmployeeShift has a non-null
    /// PickupStatus read from pickupStatus.
    /// </summary>
    [JsonProperty("pickUpStatus")]
    public RequestStatus? PickUpStatus { get; set; }

    [JsonProperty("approveStatus")]
    public RequestStatus ApproveStatus { get; set; }

    [JsonProperty("activityTypeName")]
    public string ActivityTypeName { get; set; }

    [JsonProperty("activityTypeColor")]
    public string ActivityTypeColor { get; set; }

    [JsonProperty("shiftColor")]
    public string ShiftColor { get; set; }

    [JsonProperty("laborCategories")]
    public Dictionary<Guid, LaborCode> LaborCategories { get; set; }

    /// <summary>
    /// Carries no JsonProperty attribute, so Newtonsoft binds it by its own name; labor data under
    /// laborCategories goes to the dictionary instead.
    /// </summary>
    public List<LaborCode> LaborCodes { get; set; }

    public Guid? WorkLocationId { get; set; }

    [JsonProperty("workLocationNmae")]
    public string WorkLocationName { get; set; }
}

public class ShiftTradePickupModel
{
    [JsonProperty("shiftRequestId")]
    public long ShiftRequestId { get; set; }

    [JsonProperty("anotherEmployeeShift")]
    public AnotherEmployeeShift AnotherEmployeeShift { get; set; }

    [JsonProperty("currentEmployeeShift")]
    public CurrentEmployeeShift CurrentEmployeeShift { get; set; }

    [JsonProperty("status")]
    public RequestStatus Status { get; set; }

    [JsonProperty("submitNote")]
    public string SubmitNote { get; set; }

    [JsonProperty("timeStamp")]
    public DateTime TimeStamp { get; set; }

    /// <summary>
    /// Expression-bodied, so it returns true for every instance whatever Status holds.
    /// </summary>
    public bool HasStatus => true;

    public BreakRuleModel[] BreakRules { get; set; }
}

public class TradeShiftData
{
    [JsonProperty("shiftRequestType")]
    public ShiftRequestType ShiftRequestType { get; set; }

    [JsonProperty("shiftTradePickupModel")]
    public ShiftTradePickupModel ShiftTradePickupModel { get; set; }
}
