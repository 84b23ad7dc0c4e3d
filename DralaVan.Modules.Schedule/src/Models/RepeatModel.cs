namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// How an availability repeats: the pattern, the week days and when it stops.
/// </summary>
public class RepeatModel
{
    public int RepeatType { get; set; }
    public bool RepeatEndNever { get; set; }
    public DateTime? RepeatEndDate { get; set; }
    public bool Monday { get; set; }
    public bool Tuesday { get; set; }
    public bool Wednesday { get; set; }
    public bool Thursday { get; set; }
    public bool Friday { get; set; }
    public bool Saturday { get; set; }
    public bool Sunday { get; set; }
}
