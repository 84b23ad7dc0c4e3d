/*
 * Refit contract for a manager's view of employees' time: a paged pay-period review across several
 * clients, posting approvals, one employee's pay-period time card, and employee filters for the
 * current and previous pay periods. Each method returns the raw HttpResponseMessage, so callers
 * check the status and parse the body themselves.
 */
using DralaVan.Shared.Models.TimeCard;
using Refit;
using System.Net.Http;

namespace DralaVan.Modules.TimeCard.Services
{
    public interface IManageEmployeeService
    {
        /// <summary>
        /// page, pageSize and todayDate have no placeholders in the route, so Refit sends them as
        /// query parameters, while clientIds goes in the JSON body.
        /// </summary>
        [Post("/timedashboard/v1/PayPeriodReview")]
        Task<HttpResponseMessage> GetTimeCardApprovals(int page, int pageSize, string todayDate, [Body] List<int> clientIds);

        [Post("/mobiletimeservice/api/v2/time/timecardapproval")]
        Task<HttpResponseMessage> PostTimeCardApproval([Body] TimeCardApprovalRequest request);

        [Get("/mobiletimeservice/api/v2/time/clients/{clientId}/employees/{employeeId}/payperiodtimecard?action=6")]
        Task<HttpResponseMessage> GetEmployeeTimeCardForPeriod(int clientId, long employeeId, string payPeriod);

        /// <summary>
        /// todaysDate and filterTypeId are not in the route template, so they become query
        /// parameters.
        /// </summary>
        [Get("/timeinsights/v1/PayperiodEmployeeFilter/client/{clientId}")]
        Task<HttpResponseMessage> GetPayPeriodEmployeeFilter(int clientId, string todaysDate, int filterTypeId);

        [Get("/timeinsights/v1/PreviousPayperiodEmployeeFilter/client/{clientId}")]
        Task<HttpResponseMessage> GetPreviousPayPeriodEmployeeFilter(int clientId, string todaysDate, int filterTypeId);

    }
}
