/*
 * Groups a StartAt to EndAt range with its shifts and the availability entries held as unavailable
 * periods.
 */
using System.Text.Json.Serialization;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.Schedule;

public class NextShiftsData
{
    public DateTime StartAt { get; set; }
    public DateTime EndAt { get; set; }
    public List<Shift> Shifts { get; set; }
    public IEnumerable<AvailabilityModel> UnavailablePeriods { get; set; }
}
