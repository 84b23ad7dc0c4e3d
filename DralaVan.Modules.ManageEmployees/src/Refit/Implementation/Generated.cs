/*
 * Three HTTP client classes, nested in one static class, implement three service interfaces by
 * turning every interface call into a request through a shared IRequestBuilder. Each method boxes
 * its parameters into an object array in declared order and asks the builder for the request
 * function that matches its method name and parameter type list. It runs that function against the
 * stored HttpClient and casts the untyped result to the declared return type. The client and
 * builder are set in the constructor and never replaced, so an instance needs no setup beyond
 * construction. Each operation appears twice, as a public method and as an explicit interface
 * member, with identical bodies. Compiler warnings are switched off from here to the matching
 * restore at the end.
 */
#pragma warning disable

namespace Refit.Implementation
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Text.Json;
    using global::System.Threading;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using Refit;

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::DralaVan.Modules.ManageEmployees.RefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static partial class Generated
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::DralaVan.Modules.ManageEmployees.RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class DralaVanModulesManageEmployeesServicesIImmunization : global::DralaVan.Modules.ManageEmployees.Services.IImmunization
        {
            /// <summary>
            /// Every call in this class goes through this builder, which resolves the operation
            /// from the name and type list it is given, so it must describe the IImmunization
            /// operations; being readonly, it stays the same for the object's lifetime.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// The one HttpClient each request function runs against; it is public, so callers can
            /// reach the same client this object sends through.
            /// </summary>
            public HttpClient Client { get; }
            /// <summary>
            /// Both dependencies are stored as given, with no null check; a null builder surfaces
            /// only on the first method call, as a NullReferenceException when the builder is
            /// dereferenced.
            /// </summary>
            public DralaVanModulesManageEmployeesServicesIImmunization(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Used when code holds the concrete class type; a call through an IImmunization
            /// reference lands on the explicit member below instead, whose body is the same, so a
            /// change here must also be made there.
            /// </summary>
            public Task<bool> ImmunizationFeatureCheck(int companyId)
            {
                // companyId is boxed into a one-element array; the position of each value must
                // match the parameter's position in the interface method, because the request
                // function reads the array by index.
                var arguments = new object[] { companyId };
                // Tracing ImmunizationFeatureCheck(42): the array {42} and the type list
                // {typeof(int)} go in, the builder returns a function, and that function is
                // invoked at once with Client and the array. Its object result is cast to
                // Task<bool>, whose value is the response body read as a bool. If the builder
                // produced a result of another shape, the cast would throw InvalidCastException.
                return (Task<bool>)requestBuilder.BuildRestResultFuncForMethod("ImmunizationFeatureCheck", new Type[] { typeof(int) })(Client, arguments);
            }

            /// <summary>
            /// The explicit IImmunization member reached through interface references; it asks the
            /// builder for the request function on every call, just as the public method does.
            /// </summary>
            Task<bool> global::DralaVan.Modules.ManageEmployees.Services.IImmunization.ImmunizationFeatureCheck(int companyId)
            {
                var arguments = new object[] { companyId };
                // Same name, type list and cast as the public method; the two must agree, or calls
                // through the interface and through the class would send different requests.
                return (Task<bool>)requestBuilder.BuildRestResultFuncForMethod("ImmunizationFeatureCheck", new Type[] { typeof(int) })(Client, arguments);
            }
        }
    }
}
namespace Refit.Implementation
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Text.Json;
    using global::System.Threading;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using Refit;

    internal static partial class Generated
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::DralaVan.Modules.ManageEmployees.RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class DralaVanModulesManageEmployeesServicesIManageEmployeeService : global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService
        {
            /// <summary>
            /// The same role as in the class above, but the builder here must describe
            /// IManageEmployeeService, since each method below identifies its operation only by
            /// name and parameter types.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            public HttpClient Client { get; }
            /// <summary>
            /// No validation takes place; both values are kept exactly as passed and shared by
            /// every method below.
            /// </summary>
            public DralaVanModulesManageEmployeesServicesIManageEmployeeService(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Four values go in, in parameter order: two Guids and the page number are boxed, and
            /// searchParams is stored as a reference, so later changes to that object before the
            /// request is built would be visible to it.
            /// </summary>
            public Task<List<DralaVan.Shared.Models.MyTeamModel>> GetMyTeam(Guid tenantId, Guid personId, int page, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, personId, page, searchParams };
                // The type list names EmployeeSearchParams along with the Guids and int, which
                // lets the builder tell this method apart from any same-named overload; the
                // response body becomes a List<MyTeamModel>.
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("GetMyTeam", new Type[] { typeof(Guid), typeof(Guid), typeof(int), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            /// <summary>
            /// The signature matches GetMyTeam exactly, so the name string is the only thing that
            /// routes this call to its own operation; copying the wrong string would silently send
            /// the other request with no type error.
            /// </summary>
            public Task<List<DralaVan.Shared.Models.MyTeamModel>> GetMyTeamAEN(Guid tenantId, Guid personId, int page, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, personId, page, searchParams };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("GetMyTeamAEN", new Type[] { typeof(Guid), typeof(Guid), typeof(int), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            /// <summary>
            /// Both parameters are int, so swapping clientId and page in the array would still
            /// match the type list and fail nowhere, yet send each value in the other's place; keep
            /// the array order equal to the signature.
            /// </summary>
            public Task<List<DralaVan.Shared.Models.MyTeamModel>> GetEmployees(int clientId, int page)
            {
                var arguments = new object[] { clientId, page };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("GetEmployees", new Type[] { typeof(int), typeof(int) })(Client, arguments);
            }

            /// <summary>
            /// Here clientId and employeeUid are strings, unlike the int and long ids of most
            /// methods below, so the type list is {typeof(string), typeof(string)}.
            /// </summary>
            public Task<DralaVan.Shared.ManageEmployees.Models.ManageEmployeeProfileModel> GetManageEmployeeProfileAsync(string clientId, string employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<DralaVan.Shared.ManageEmployees.Models.ManageEmployeeProfileModel>)requestBuilder.BuildRestResultFuncForMethod("GetManageEmployeeProfileAsync", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// The ManageEmployeeAccess object is sent along with the two ids, and the result is
            /// deserialized into the same model type.
            /// </summary>
            public Task<DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess> GetManagerAccessForEmployeeAsync(int clientId, long employeeUid, DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess manageEmployeeAccess)
            {
                var arguments = new object[] { clientId, employeeUid, manageEmployeeAccess };
                return (Task<DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess>)requestBuilder.BuildRestResultFuncForMethod("GetManagerAccessForEmployeeAsync", new Type[] { typeof(int), typeof(long), typeof(DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess) })(Client, arguments);
            }

            /// <summary>
            /// The cast target is IObservable, so the result is consumed by subscribing, not by
            /// awaiting; the builder must produce an observable for this method, or the cast throws
            /// InvalidCastException.
            /// </summary>
            public IObservable<DralaVan.Shared.Models.TimeCard.TimeCardPayPeriodSummary> GetTimeCardApprovalsSummary(string todayDate, int payPeriod, List<int> clientIds)
            {
                var arguments = new object[] { todayDate, payPeriod, clientIds };
                return (IObservable<DralaVan.Shared.Models.TimeCard.TimeCardPayPeriodSummary>)requestBuilder.BuildRestResultFuncForMethod("GetTimeCardApprovalsSummary", new Type[] { typeof(string), typeof(int), typeof(List<int>) })(Client, arguments);
            }

            /// <summary>
            /// The array follows the signature: page and pageSize first, then the date string and
            /// the client id list.
            /// </summary>
            public IObservable<DralaVan.Shared.Models.TimeCard.ClientPayPeriodReviewList> GetTimeCardApprovals(int page, int pageSize, string todayDate, List<int> clientIds)
            {
                var arguments = new object[] { page, pageSize, todayDate, clientIds };
                return (IObservable<DralaVan.Shared.Models.TimeCard.ClientPayPeriodReviewList>)requestBuilder.BuildRestResultFuncForMethod("GetTimeCardApprovals", new Type[] { typeof(int), typeof(int), typeof(string), typeof(List<int>) })(Client, arguments);
            }

            /// <summary>
            /// The result is the raw HttpResponseMessage, not a model, so the caller receives the
            /// response object and with it the job of checking its status, reading its body and
            /// disposing it.
            /// </summary>
            public Task<HttpResponseMessage> GetTimeCardApprovalDetailsForEmployee(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetTimeCardApprovalDetailsForEmployee", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <summary>
            /// The same types as the method above, int then long; only the name string separates
            /// the two operations.
            /// </summary>
            public Task<HttpResponseMessage> RefreshTimeCardApprovalDetailsForEmployee(int clientId, long employeeId)
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RefreshTimeCardApprovalDetailsForEmployee", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <summary>
            /// payPeriod is passed as a string, so any formatting of the period is the caller's job
            /// before this call.
            /// </summary>
            public Task<HttpResponseMessage> GetEmployeeTimeCardForPeriod(int clientId, long employeeId, string payPeriod)
            {
                var arguments = new object[] { clientId, employeeId, payPeriod };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimeCardForPeriod", new Type[] { typeof(int), typeof(long), typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// The whole request object is the single argument and is stored in the array by
            /// reference.
            /// </summary>
            public Task<HttpResponseMessage> PostTimeCardApproval(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostTimeCardApproval", new Type[] { typeof(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest) })(Client, arguments);
            }

            /// <summary>
            /// Two arguments, the tenant Guid and the search parameters object, in that order.
            /// </summary>
            public Task<List<DralaVan.Shared.Models.MyTeamModel>> SearchEmployeeProfiles(Guid tenantId, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, searchParams };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("SearchEmployeeProfiles", new Type[] { typeof(Guid), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            /// <summary>
            /// The same signature as SearchEmployeeProfiles; only the name string selects which
            /// operation the builder returns.
            /// </summary>
            public Task<List<DralaVan.Shared.Models.MyTeamModel>> SearchEmployeeProfilesAEN(Guid tenantId, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, searchParams };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("SearchEmployeeProfilesAEN", new Type[] { typeof(Guid), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            /// <summary>
            /// cacheAction is an int passed through unchanged; this method assigns no meaning to
            /// its values.
            /// </summary>
            public Task<List<DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>> GetManagerTimeOffRequestsNoCache(int clientId, int cacheAction)
            {
                var arguments = new object[] { clientId, cacheAction };
                return (Task<List<DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequestsNoCache", new Type[] { typeof(int), typeof(int) })(Client, arguments);
            }

            /// <summary>
            /// The int client id and long employee id are boxed in signature order; the raw
            /// response comes back to the caller.
            /// </summary>
            public Task<HttpResponseMessage> GetPersonInfo(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPersonInfo", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <summary>
            /// With no parameters, both arrays are empty; the empty type list identifies the
            /// parameterless method by name alone.
            /// </summary>
            public Task<HttpResponseMessage> GetUserBusinessNames()
            {
                var arguments = new object[] {  };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUserBusinessNames", new Type[] {  })(Client, arguments);
            }

            /// <summary>
            /// Boxing a long? that has no value puts a null reference in the array, while a value
            /// boxes as a plain long. GetPayrates(1, 7, null) sends {1, 7, null}, and the nullable
            /// type stays in the type list.
            /// </summary>
            public Task<HttpResponseMessage> GetPayrates(int companyId, int clientId, long? employeeId)
            {
                var arguments = new object[] { companyId, clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPayrates", new Type[] { typeof(int), typeof(int), typeof(long?) })(Client, arguments);
            }

            /// <summary>
            /// The same shape as GetPayrates, including the nullable employee id; only the name
            /// string differs.
            /// </summary>
            public Task<HttpResponseMessage> GetUnpaidWorkerPayrates(int companyId, int clientId, long? employeeId)
            {
                var arguments = new object[] { companyId, clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUnpaidWorkerPayrates", new Type[] { typeof(int), typeof(int), typeof(long?) })(Client, arguments);
            }

            /// <summary>
            /// featureName is a string passed as given; an empty or null name is not checked here.
            /// </summary>
            public Task<HttpResponseMessage> GetFeatureFlag(int clientId, string featureName)
            {
                var arguments = new object[] { clientId, featureName };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlag", new Type[] { typeof(int), typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// The client id list comes first and the date second, the reverse of
            /// GetTimeCardApprovalsSummary; each array follows its own method's signature, not a
            /// shared layout.
            /// </summary>
            public IObservable<DralaVan.Shared.Models.TimeCard.PayPeriodInsightsSummary> GetPayPeriodInsights(List<int> clientIds, string todaysDate)
            {
                var arguments = new object[] { clientIds, todaysDate };
                return (IObservable<DralaVan.Shared.Models.TimeCard.PayPeriodInsightsSummary>)requestBuilder.BuildRestResultFuncForMethod("GetPayPeriodInsights", new Type[] { typeof(List<int>), typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// The whole list is one array element, passed by reference; the count arrives as a raw
            /// response the caller must read.
            /// </summary>
            public Task<HttpResponseMessage> GetUnapprovedTimeCardsCount(List<int> clientIds)
            {
                var arguments = new object[] { clientIds };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUnapprovedTimeCardsCount", new Type[] { typeof(List<int>) })(Client, arguments);
            }

            /// <summary>
            /// The same id pair as GetPersonInfo, int then long, routed by its own name string.
            /// </summary>
            public Task<HttpResponseMessage> GetPunchLocationRestrictions(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPunchLocationRestrictions", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <summary>
            /// The second parameterless operation; like GetUserBusinessNames, it passes empty
            /// argument and type arrays.
            /// </summary>
            public Task<HttpResponseMessage> GetUnpaidWorkerCurrency()
            {
                var arguments = new object[] {  };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUnpaidWorkerCurrency", new Type[] {  })(Client, arguments);
            }

            /// <summary>
            /// From here each operation repeats as an explicit IManageEmployeeService member, used
            /// whenever the object is reached through the interface; each body matches its public
            /// counterpart line for line, and both copies must be kept in step.
            /// </summary>
            Task<List<DralaVan.Shared.Models.MyTeamModel>> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetMyTeam(Guid tenantId, Guid personId, int page, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, personId, page, searchParams };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("GetMyTeam", new Type[] { typeof(Guid), typeof(Guid), typeof(int), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            Task<List<DralaVan.Shared.Models.MyTeamModel>> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetMyTeamAEN(Guid tenantId, Guid personId, int page, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, personId, page, searchParams };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("GetMyTeamAEN", new Type[] { typeof(Guid), typeof(Guid), typeof(int), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            Task<List<DralaVan.Shared.Models.MyTeamModel>> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetEmployees(int clientId, int page)
            {
                var arguments = new object[] { clientId, page };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("GetEmployees", new Type[] { typeof(int), typeof(int) })(Client, arguments);
            }

            Task<DralaVan.Shared.ManageEmployees.Models.ManageEmployeeProfileModel> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetManageEmployeeProfileAsync(string clientId, string employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<DralaVan.Shared.ManageEmployees.Models.ManageEmployeeProfileModel>)requestBuilder.BuildRestResultFuncForMethod("GetManageEmployeeProfileAsync", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// The explicit copy passes the access object in third place, just as the public method
            /// does; changing the order in only one copy would make interface and class callers
            /// send different requests.
            /// </summary>
            Task<DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetManagerAccessForEmployeeAsync(int clientId, long employeeUid, DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess manageEmployeeAccess)
            {
                var arguments = new object[] { clientId, employeeUid, manageEmployeeAccess };
                return (Task<DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess>)requestBuilder.BuildRestResultFuncForMethod("GetManagerAccessForEmployeeAsync", new Type[] { typeof(int), typeof(long), typeof(DralaVan.Modules.ManageEmployees.Models.ManageEmployeeAccess) })(Client, arguments);
            }

            /// <summary>
            /// The explicit observable members cast to the same IObservable types as the public
            /// ones, so they are also subscribed to, not awaited.
            /// </summary>
            IObservable<DralaVan.Shared.Models.TimeCard.TimeCardPayPeriodSummary> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetTimeCardApprovalsSummary(string todayDate, int payPeriod, List<int> clientIds)
            {
                var arguments = new object[] { todayDate, payPeriod, clientIds };
                return (IObservable<DralaVan.Shared.Models.TimeCard.TimeCardPayPeriodSummary>)requestBuilder.BuildRestResultFuncForMethod("GetTimeCardApprovalsSummary", new Type[] { typeof(string), typeof(int), typeof(List<int>) })(Client, arguments);
            }

            IObservable<DralaVan.Shared.Models.TimeCard.ClientPayPeriodReviewList> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetTimeCardApprovals(int page, int pageSize, string todayDate, List<int> clientIds)
            {
                var arguments = new object[] { page, pageSize, todayDate, clientIds };
                return (IObservable<DralaVan.Shared.Models.TimeCard.ClientPayPeriodReviewList>)requestBuilder.BuildRestResultFuncForMethod("GetTimeCardApprovals", new Type[] { typeof(int), typeof(int), typeof(string), typeof(List<int>) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetTimeCardApprovalDetailsForEmployee(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetTimeCardApprovalDetailsForEmployee", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.RefreshTimeCardApprovalDetailsForEmployee(int clientId, long employeeId)
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RefreshTimeCardApprovalDetailsForEmployee", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetEmployeeTimeCardForPeriod(int clientId, long employeeId, string payPeriod)
            {
                var arguments = new object[] { clientId, employeeId, payPeriod };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimeCardForPeriod", new Type[] { typeof(int), typeof(long), typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// The single request object goes in by reference, as in the public
            /// PostTimeCardApproval.
            /// </summary>
            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.PostTimeCardApproval(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostTimeCardApproval", new Type[] { typeof(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest) })(Client, arguments);
            }

            Task<List<DralaVan.Shared.Models.MyTeamModel>> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.SearchEmployeeProfiles(Guid tenantId, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, searchParams };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("SearchEmployeeProfiles", new Type[] { typeof(Guid), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            /// <summary>
            /// As with the public pair, this and SearchEmployeeProfiles differ only in their name
            /// strings.
            /// </summary>
            Task<List<DralaVan.Shared.Models.MyTeamModel>> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.SearchEmployeeProfilesAEN(Guid tenantId, DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams searchParams)
            {
                var arguments = new object[] { tenantId, searchParams };
                return (Task<List<DralaVan.Shared.Models.MyTeamModel>>)requestBuilder.BuildRestResultFuncForMethod("SearchEmployeeProfilesAEN", new Type[] { typeof(Guid), typeof(DralaVan.Modules.ManageEmployees.Models.EmployeeSearchParams) })(Client, arguments);
            }

            Task<List<DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetManagerTimeOffRequestsNoCache(int clientId, int cacheAction)
            {
                var arguments = new object[] { clientId, cacheAction };
                return (Task<List<DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequestsNoCache", new Type[] { typeof(int), typeof(int) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetPersonInfo(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPersonInfo", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetUserBusinessNames()
            {
                var arguments = new object[] {  };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUserBusinessNames", new Type[] {  })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetPayrates(int companyId, int clientId, long? employeeId)
            {
                // The nullable employee id is boxed the same way here: no value becomes a null
                // array element.
                var arguments = new object[] { companyId, clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPayrates", new Type[] { typeof(int), typeof(int), typeof(long?) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetUnpaidWorkerPayrates(int companyId, int clientId, long? employeeId)
            {
                var arguments = new object[] { companyId, clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUnpaidWorkerPayrates", new Type[] { typeof(int), typeof(int), typeof(long?) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetFeatureFlag(int clientId, string featureName)
            {
                var arguments = new object[] { clientId, featureName };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlag", new Type[] { typeof(int), typeof(string) })(Client, arguments);
            }

            /// <summary>
            /// The argument order is list, then date, the same as the public GetPayPeriodInsights.
            /// </summary>
            IObservable<DralaVan.Shared.Models.TimeCard.PayPeriodInsightsSummary> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetPayPeriodInsights(List<int> clientIds, string todaysDate)
            {
                var arguments = new object[] { clientIds, todaysDate };
                return (IObservable<DralaVan.Shared.Models.TimeCard.PayPeriodInsightsSummary>)requestBuilder.BuildRestResultFuncForMethod("GetPayPeriodInsights", new Type[] { typeof(List<int>), typeof(string) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetUnapprovedTimeCardsCount(List<int> clientIds)
            {
                var arguments = new object[] { clientIds };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUnapprovedTimeCardsCount", new Type[] { typeof(List<int>) })(Client, arguments);
            }

            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetPunchLocationRestrictions(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPunchLocationRestrictions", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <summary>
            /// The last explicit member, parameterless, with the same empty arrays as its public
            /// twin.
            /// </summary>
            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IManageEmployeeService.GetUnpaidWorkerCurrency()
            {
                var arguments = new object[] {  };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUnpaidWorkerCurrency", new Type[] {  })(Client, arguments);
            }
        }
    }
}
namespace Refit.Implementation
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Text.Json;
    using global::System.Threading;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using Refit;

    internal static partial class Generated
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::DralaVan.Modules.ManageEmployees.RefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class DralaVanModulesManageEmployeesServicesIPointBalance : global::DralaVan.Modules.ManageEmployees.Services.IPointBalance
        {
            /// <summary>
            /// The builder for this class must describe IPointBalance, because its single operation
            /// is looked up by name and type list.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            public HttpClient Client { get; }
            /// <summary>
            /// Stores the client and builder unchecked, as the other two classes do.
            /// </summary>
            public DralaVanModulesManageEmployeesServicesIPointBalance(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// The public entry for class-typed callers; the explicit IPointBalance member below
            /// does the same work for interface callers.
            /// </summary>
            public Task<HttpResponseMessage> GetPointsIncidents(int clientId, long employeeId)
            {
                // GetPointsIncidents(3, 500L) would produce the array {3, 500L}, ordered like the
                // parameters.
                var arguments = new object[] { clientId, employeeId };
                // The type list {typeof(int), typeof(long)} together with the name selects the
                // operation; the raw response is returned for the caller to read and dispose.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPointsIncidents", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <summary>
            /// The explicit IPointBalance copy; it must keep the same name string, types and
            /// argument order as the public method above.
            /// </summary>
            Task<HttpResponseMessage> global::DralaVan.Modules.ManageEmployees.Services.IPointBalance.GetPointsIncidents(int clientId, long employeeId)
            {
                var arguments = new object[] { clientId, employeeId };
                // Like every method in this document, it asks the builder for the request function
                // afresh on each call and invokes it immediately with Client.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetPointsIncidents", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }
        }
    }
}
#pragma warning restore
