/*
 * Returns an employee's pending time-off requests as a string and a count as an int, both
 * synchronously.
 */
namespace DralaVan.Shared.Helpers
{
    public interface IPendingTimeOffRequestHelper
    {
        public string GetPendingTimeOffRequests(string EmployeeId);
        public int GetPendingTimeOffCount(string EmployeeId);
    }
}
