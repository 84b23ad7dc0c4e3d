/*
 * Carries availability data: AvailabilityModel describes one availability entry for an employee
 * with its time span, repeat settings and weekday flags, and Break holds a start and end as
 * time-of-day offsets with no date part.
 */
namespace DralaVan.Shared.Models.Schedule;
public class AvailabilityModel
{
    public long? Id { get; set; }
    public long? RepeatedAvailabilityId { get; set; }
    public DateTime? RepeatedAvailabilityDate { get; set; }
    public Guid CompanyId { get; set; }
    public DateTime StartAt { get; set; }
    public DateTime EndAt { get; set; }
    public string Title { get; set; }
    public string Notes { get; set; }
    public Guid EmployeeId { get; set; }
    public bool IsRepeated { get; set; }
    public double? ShiftHoursOverlapping { get; set; }
    public string ShiftDuration { get; set; }
    public bool IsCustomAvailability { get; set; }
    public DateTime? RepeatEndAt { get; set; }
    public long? RepeatPatternId { get; set; }
    /// <summary>
    /// The seven weekday flags are independent booleans, so any combination, including none, can be
    /// set at once.
    /// </summary>
    public bool Monday { get; set; }
    public bool Tuesday { get; set; }
    public bool Wednesday { get; set; }
    public bool Thursday { get; set; }
    public bool Friday { get; set; }
    public bool Saturday { get; set; }
    public bool Sunday { get; set; }
}

public class Break
{
    public TimeSpan StartTime { get; set; }
    public TimeSpan EndTime { get; set; }
}
