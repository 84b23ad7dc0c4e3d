/*
 * Fetches a manager's time-off requests for a set of client ids and turns each response entry into
 * a ManageTimeOffRequest. The constructor stores an authenticated API client and a mapper.
 * GetTimeOffRequestsForManager wraps the id array in a request object, sends it through the
 * ITimeOff service and maps the results.
 */
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.Services;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.ServiceClients;

namespace DralaVan.Modules.TimeOff.Helpers;
public class TimeOffRequestHelper : ITimeOffRequestHelper
{
    private readonly IAuthenticatedApimClient _authenticatedApimClient;
    private readonly IMapper<TimeOffRequestSummaryForManager, ManageTimeOffRequest> _timeOffRequestForManagerMapper;

    public TimeOffRequestHelper(
        IAuthenticatedApimClient authenticatedApimClient,
        IMapper<TimeOffRequestSummaryForManager, ManageTimeOffRequest> timeOffRequestForManagerMapper)
    {
        _authenticatedApimClient = authenticatedApimClient;
        _timeOffRequestForManagerMapper = timeOffRequestForManagerMapper;
    }

    /// <summary>
    /// Returns an empty list when the API gives no requests; otherwise one mapped item per response
    /// entry, in the same order.
    /// </summary>
    public async Task<List<ManageTimeOffRequest>> GetTimeOffRequestsForManager(int[] clientArray)
    {
        // Starts empty so that a response with no entries still yields an empty list rather than
        // null.
        var timeOffRequests = new List<ManageTimeOffRequest>();

        var timeOffRequestObject = new GetTimeOffRequestObject(clientArray);
        // The ITimeOff service is obtained from the authenticated client on every call, before the
        // request is sent.
        var timeOffRequestsAPIResponse = await _authenticatedApimClient
                                            .CreateService<ITimeOff>()
                                            .GetTimeOffRequestsForManager(timeOffRequestObject);

        // A null response would throw here.
        if (timeOffRequestsAPIResponse.Any())
        {
            // Replaces the empty list with the mapped results; for example, three response entries
            // give three mapped items.
            timeOffRequests = timeOffRequestsAPIResponse.Select(x =>
                _timeOffRequestForManagerMapper.Map(x)).ToList();
        }
        return timeOffRequests;
    }
}
