namespace DralaVan.Shared.Models.TimeOff;

/// <summary>One balance line of the dashboard's time off tile ("Vacation:" "40.00 hrs available").</summary>
public class TimeOffAccrualDetailsDisplay
{
    public string Benefit { get; set; }

    public string AvailableHours { get; set; }
}
