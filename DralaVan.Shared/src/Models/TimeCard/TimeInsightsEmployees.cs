/*
 * Lists one employee for time insights, with a trimmed display name and an "EE#number - client"
 * info line; for example, employee 42 of client 7 gives "EE#42 - 7".
 */
namespace DralaVan.Shared.Models.TimeCard
{
    public class TimeInsightsEmployees
    {
        public int ClientId { get; set; }
        public long EmployeeUid { get; set; }
        public int EmployeeNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        
        public string NameFormatted => $"{FirstName?.Trim()} {LastName?.Trim()}";
        public string FormatedEEInfo => $"EE#{EmployeeNumber} - {ClientId}";
    }
}
