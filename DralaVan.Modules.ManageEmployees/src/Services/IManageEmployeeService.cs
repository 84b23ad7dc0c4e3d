/*
 * Declares a Refit HTTP client for manager-facing employee, time card, pay rate, time-off, insight
 * and feature flag endpoints, and Refit builds its implementation from these attributes. Each
 * attribute gives the verb and a path relative to the client's base address: {name} placeholders
 * are filled from the parameter of the same name, parameters not used in the path go into the
 * query string, and a [Body] parameter is serialized as the request body. Task<T> methods return
 * the deserialized response. Task<HttpResponseMessage> methods leave status checks and parsing to
 * the caller. IObservable<T> methods deliver their result through an observable.
 */
using System;

using System.Collections.Generic;

using System.Threading.Tasks;

using DralaVan.Modules.ManageEmployees.Models;

using DralaVan.Modules.TimeOff.ViewModels;

using DralaVan.Shared.Models;

using DralaVan.Shared.Models.TimeCard;

using Refit;

using Newtonsoft.Json.Linq;

using DralaVan.Shared.ManageEmployees.Models;

using System.Net.Http;

using DralaVan.Shared.Models.TimeOff;



namespace DralaVan.Modules.ManageEmployees.Services

{

    public interface IManageEmployeeService

    {

        /// <summary>
        /// action=6 is fixed in the template, so callers cannot change it. Only page varies in the
        /// query, and searchParams is sent as the body.
        /// </summary>
        [Post("/mobilehrservice/api/v3/tenants/{tenantId}/persons/{personId}/myteam?page={page}&action=6")]

        Task<List<MyTeamModel>> GetMyTeam(Guid tenantId, Guid personId, int page, [Body] EmployeeSearchParams searchParams);



        /// <summary>
        /// Takes the same parameters as GetMyTeam but calls the v4 route without the action value.
        /// SearchEmployeeProfilesAEN pairs with SearchEmployeeProfiles in the same way.
        /// </summary>
        [Post("/mobilehrservice/api/v4/tenants/{tenantId}/persons/{personId}/myteam?page={page}")]

        Task<List<MyTeamModel>> GetMyTeamAEN(Guid tenantId, Guid personId, int page, [Body] EmployeeSearchParams searchParams);



        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees?page={page}")]

        Task<List<MyTeamModel>> GetEmployees(int clientId, int page);



        /// <summary>
        /// Unlike the other client-scoped calls, both ids here are strings and go into the path as
        /// given.
        /// </summary>
        [Get("/mobilehrservice/api/v2/clients/{clientId}/employees/{employeeUid}/manageemployeeprofile")]

        Task<ManageEmployeeProfileModel> GetManageEmployeeProfileAsync(string clientId, string employeeUid);



        [Post("/mobileinfrastructureservice/api/v2_2/HasEmployeeAccess?clientId={clientId}&employeeUId={employeeUid}")]

        Task<ManageEmployeeAccess> GetManagerAccessForEmployeeAsync(int clientId, long employeeUid, [Body] ManageEmployeeAccess manageEmployeeAccess);



        /// <summary>
        /// todayDate and payPeriod are not in the path, so Refit appends them as query parameters.
        /// The client id list is the JSON body.
        /// </summary>
        [Post("/timedashboard/v1/PayPeriodReviewSummary")]

        IObservable<TimeCardPayPeriodSummary> GetTimeCardApprovalsSummary(string todayDate, int payPeriod, [Body] List<int> clientIds);



        /// <summary>
        /// page, pageSize and todayDate all become query parameters, and only the client id list is
        /// sent in the body.
        /// </summary>
        [Post("/timedashboard/v1/PayPeriodReview")]

        IObservable<ClientPayPeriodReviewList> GetTimeCardApprovals(int page, int pageSize, string todayDate, [Body] List<int> clientIds);



        [Get("/TimePrivate/v2/clients/{clientId}/employees/{employeeUid}/EmployeePayPeriodReview")]

        Task<HttpResponseMessage> GetTimeCardApprovalDetailsForEmployee(int clientId, long employeeUid);



        [Get("/mobiletimeservice/api/v2/clients/{clientId}/employees/{employeeId}/employeepayperiodreview")]

        Task<HttpResponseMessage> RefreshTimeCardApprovalDetailsForEmployee(int clientId, long employeeId);



        /// <summary>
        /// payPeriod is appended after the fixed action=6, giving a query like
        /// ?action=6&amp;payPeriod=&lt;value&gt;.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/time/clients/{clientId}/employees/{employeeId}/payperiodtimecard?action=6")]

        Task<HttpResponseMessage> GetEmployeeTimeCardForPeriod(int clientId, long employeeId, string payPeriod);



        [Post("/mobiletimeservice/api/v2/time/timecardapproval")]

        Task<HttpResponseMessage> PostTimeCardApproval([Body] TimeCardApprovalRequest request);



        [Post("/mobilehrservice/api/v3/tenants/{tenantId}/employees")]

        Task<List<MyTeamModel>> SearchEmployeeProfiles(Guid tenantId, [Body] EmployeeSearchParams searchParams);



        [Post("/mobilehrservice/api/v4/tenants/{tenantId}/employees")]

        Task<List<MyTeamModel>> SearchEmployeeProfilesAEN(Guid tenantId, [Body] EmployeeSearchParams searchParams);



        /// <summary>
        /// cacheAction defaults to 6, so GetManagerTimeOffRequestsNoCache(clientId) requests
        /// action=6. Passing any other number replaces that value in the query.
        /// </summary>
        [Get("/mobiletimeservice/api/v2/absencemanagement/clients/{clientId}/getmanagetimeoffrequests?action={cacheAction}")] //action=6 to disable cache

        Task<List<ManageTimeOffRequest>> GetManagerTimeOffRequestsNoCache(int clientId, int cacheAction = 6);



        [Get("/hcmcore/v3/clients/{clientId}/employees/{employeeUid}?includeUnpaid=true")]

        Task<HttpResponseMessage> GetPersonInfo(int clientId, long employeeUid);

        

        [Get("/Company/v2/clients/GetUserBusinessNames")]

        Task<HttpResponseMessage> GetUserBusinessNames();



        [Get("/PayrollPayRates/api/v1/Company/{companyId}/Client/{clientId}/Employee/{employeeId}/PayRate")]

        Task<HttpResponseMessage> GetPayrates(int companyId, int clientId, long? employeeId);



        [Get("/PayrollPayRates/api/v1/Company/{companyId}/Client/{clientId}/Employee/{employeeId}/UnpaidWorkerPayRate")]

        Task<HttpResponseMessage> GetUnpaidWorkerPayrates(int companyId, int clientId, long? employeeId);



        [Get("/payrollfeatureflagservice/client/{clientId}/feature/{featureName}")]

        Task<HttpResponseMessage> GetFeatureFlag(int clientId, string featureName);

        /// <summary>
        /// The body comes first in the signature, and todaysDate still goes to the query string.
        /// </summary>
        [Post("/timeinsights/v1/payPeriodInsights")]

        IObservable<PayPeriodInsightsSummary> GetPayPeriodInsights([Body] List<int> clientIds, string todaysDate);

        

        [Post("/timedetail/v1/clients/TimeCardUnapprovedCount")]

        Task<HttpResponseMessage> GetUnapprovedTimeCardsCount([Body] List<int> clientIds);

        [Get("/timedetail/v1/clients/{clientId}/employees/{employeeUid}/punchlocationrestrictions")]

        Task<HttpResponseMessage> GetPunchLocationRestrictions(int clientId, long employeeUid);

        [Get("/PayrollPayRates/api/v1/UnpaidWorkerCurrency")]

        Task<HttpResponseMessage> GetUnpaidWorkerCurrency();

    }

}
