/*
 * Counts pending time-off requests for one employee from the list held in IAppUtil, either as a
 * number or as display text.
 */
using DralaVan.Shared.Utilities;

namespace DralaVan.Shared.Helpers
{
    public class PendingTimeOffRequestHelper : IPendingTimeOffRequestHelper
    {
        private readonly IAppUtil _appUtil;

        public PendingTimeOffRequestHelper(IAppUtil appUtil)
        {
            _appUtil = appUtil;
        }

        public string GetPendingTimeOffRequests(string EmployeeId)
        {
            // Matching compares the string form of the employee id with the exact, case-sensitive
            // status "Pending".
            int totalCount = _appUtil.ManageTimeOffRequests.Count(
                r => r.EmployeeId.ToString() == EmployeeId && r.StatusCode == "Pending");

            if (totalCount > 0)
            {
                // Example: three matches give "3 " followed by the plural text; one match uses the
                // singular; none gives "0" with no text.
                string requestText = totalCount > 1 
                    ? ResourceHelper.GetText("PendingTimeOffRequests") 
                    : ResourceHelper.GetText("PendingTimeOffRequest");

                return $"{totalCount} {requestText}";
            }
    
            return "0";
        }
        
        public int GetPendingTimeOffCount(string EmployeeId)
        {
            int totalCount = _appUtil.ManageTimeOffRequests.Count(
                r => r.EmployeeId.ToString() == EmployeeId && r.StatusCode == "Pending");

            return totalCount;
        }
    }
}
