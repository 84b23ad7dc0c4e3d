/*
 * Carries the filter, sort and paging settings for a time-off request lookup across a set of
 * client IDs. Both constructors set a date window from one month before to one year after the
 * current local time, and a DateFilterType of 2 that overrides the property default of 1.
 */
using DralaVan.Modules.TimeOff.Enums;

namespace DralaVan.Modules.TimeOff.Models
{
    /// <summary>
    /// If there are more items in model request put them on the bottom
    /// </summary>
    public class GetTimeOffRequestObject
    {
        /// <summary>
        /// Filters on every status as one comma-joined string, for example
        /// "Pending,Approved,Denied,Canceled", leaves the sort id and direction empty, and turns
        /// paging off.
        /// </summary>
        public GetTimeOffRequestObject(int[] clientId)
        {
            ClientId = clientId;
            FromDate = DateTime.Now.AddMonths(-1);
            ToDate = DateTime.Now.AddYears(1);
            Status = $"{TimeOffRequestStatusType.Pending},{TimeOffRequestStatusType.Approved},{TimeOffRequestStatusType.Denied},{TimeOffRequestStatusType.Canceled}";
            SortType = new TimeOffSortType
            {
                Id = "",
                Direction = ""
            };
            DateFilterType = 2;
            IsPageEnabled = false;
        }

        /// <summary>
        /// Filters on the single given status by its enum name, sorts by dateRequested in the given
        /// direction (ascending unless told otherwise), and turns on paging at 20 items per page.
        /// </summary>
        public GetTimeOffRequestObject(int[] clientId, TimeOffRequestStatusType status, string sortDirection = "ascending", int page = 1)
        {
            ClientId = clientId;
            FromDate = DateTime.Now.AddMonths(-1);
            ToDate = DateTime.Now.AddYears(1);
            Status = $"{status}";
            SortType = new TimeOffSortType
            {
                Id = "dateRequested",
                Direction = sortDirection
            };
            DateFilterType = 2;
            IsPageEnabled = true;
            PageSize = 20;
            Page = page;
        }

        //Array of all ClientIds the user belongs to
        public int[] ClientId { get; set; }

        public int DateFilterType { get; set; } = 1;

        public string? Status { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public TimeOffSortType SortType { get; set; } = new();

        public bool IsPageEnabled { get; set; }

        public int Page { get; set; } = 1;

        public int PageSize { get; set; } = 20;
    }
}
