/*
 * Links a time card occurrence id to its optional exception minutes, stored as a nullable short.
 */
namespace DralaVan.Shared.Models.Employee;
public class TimeCardOccurrenceExceptionMinutes
{
    public Guid OccurrenceId { get; set; }
    public short? ExceptionMinutes { get; set; }
}
