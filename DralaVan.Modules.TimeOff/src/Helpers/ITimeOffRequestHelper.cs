/*
 * Contract for loading the manager view of time-off requests for a set of client ids,
 * asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Helpers
{
    public interface ITimeOffRequestHelper
    {
        Task<List<ManageTimeOffRequest>> GetTimeOffRequestsForManager(int[] clientArray);
    }
}
