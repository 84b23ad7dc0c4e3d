#nullable enable
#pragma warning disable CS8669
#pragma warning disable CA1506

namespace Refit.Implementation
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::DralaVan.Modules.TimeOffRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    static class Generated
    {
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::DralaVan.Modules.TimeOffRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanModulesTimeOffServicesICalendarService : global::DralaVan.Modules.TimeOff.Services.ICalendarService
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanModulesTimeOffServicesICalendarService(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>> GetWorkScheduleObservable(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetWorkScheduleObservable", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>> GetUserCalendarEventsObservable(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetUserCalendarEventsObservable", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>> GetUserCalendarEvents(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetUserCalendarEvents", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>> global::DralaVan.Modules.TimeOff.Services.ICalendarService.GetWorkScheduleObservable(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetWorkScheduleObservable", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>> global::DralaVan.Modules.TimeOff.Services.ICalendarService.GetUserCalendarEventsObservable(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetUserCalendarEventsObservable", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>> global::DralaVan.Modules.TimeOff.Services.ICalendarService.GetUserCalendarEvents(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetUserCalendarEvents", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::DralaVan.Modules.TimeOffRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanModulesTimeOffServicesITimeOff : global::DralaVan.Modules.TimeOff.Services.ITimeOff
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }

            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanModulesTimeOffServicesITimeOff(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel> GetTimeOffAccrualBalances(int clientId, long empUid)
            {
                object?[] arguments = new object?[] { clientId, empUid };
                var ___=(global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffAccrualBalances", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.IObservable<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel> GetTimeOffAccrualBalancesObservable(int clientId, long empUid, int cacheAction)
            {
                object?[] arguments = new object?[] { clientId, empUid, cacheAction };
                var ___=(global::System.IObservable<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffAccrualBalancesObservable", new global::System.Type[]{typeof(int), typeof(long), typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestsModel>> RetrieveTimeOffRequests(int clientId, long empUid)
            {
                object?[] arguments = new object?[] { clientId, empUid };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestsModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("RetrieveTimeOffRequests", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetNewTimeOffRequestDetails(string timeOffRequestId, int clientId, long empUid, bool hasSchedule)
            {
                object?[] arguments = new object?[] { timeOffRequestId, clientId, empUid, hasSchedule };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetNewTimeOffRequestDetails", new global::System.Type[]{typeof(string), typeof(int), typeof(long), typeof(bool)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.IObservable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails> GetNewTimeOffRequestDetailsObservable(string timeOffRequestId, int clientId, long empUid, bool hasSchedule)
            {
                object?[] arguments = new object?[] { timeOffRequestId, clientId, empUid, hasSchedule };
                var ___=(global::System.IObservable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetNewTimeOffRequestDetailsObservable", new global::System.Type[]{typeof(string), typeof(int), typeof(long), typeof(bool)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> PostTodTimeOffRequest(global::DralaVan.Modules.TimeOff.Models.NewTodTimeOffRequest request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("PostTodTimeOffRequest", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.NewTodTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> PostNewTimeOffRequest(bool isNewAccrualsUser, global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequest request)
            {
                object?[] arguments = new object?[] { isNewAccrualsUser, request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("PostNewTimeOffRequest", new global::System.Type[]{typeof(bool), typeof(global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> UpdateNewTimeOffRequest(bool isNewAccrualsUser, global::DralaVan.Modules.TimeOff.Models.UpdatedTimeOffRequest request)
            {
                object?[] arguments = new object?[] { isNewAccrualsUser, request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("UpdateNewTimeOffRequest", new global::System.Type[]{typeof(bool), typeof(global::DralaVan.Modules.TimeOff.Models.UpdatedTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteTimeOffRequest(int clientId, long empUid, string timeOffRequestId)
            {
                object?[] arguments = new object?[] { clientId, empUid, timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("DeleteTimeOffRequest", new global::System.Type[]{typeof(int), typeof(long), typeof(string)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CancelApprovedTimeOffRequest(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("CancelApprovedTimeOffRequest", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?> GetManagerTimeOffRequests(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequests", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?> GetManagerTimeOffRequestsNoCache(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequestsNoCache", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?> GetManagerTimeOffRequestsNoCache(int clientId, int cacheAction)
            {
                object?[] arguments = new object?[] { clientId, cacheAction };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequestsNoCache", new global::System.Type[]{typeof(int), typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails> GetNewManageTimeOffRequestDetails(global::DralaVan.Modules.TimeOff.Models.TimeOffRequestParams timeOffRequestParams)
            {
                object?[] arguments = new object?[] { timeOffRequestParams };
                var ___=(global::System.Threading.Tasks.Task<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetNewManageTimeOffRequestDetails", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.TimeOffRequestParams)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> UpdateManageTimeOffRequestStatus(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("UpdateManageTimeOffRequestStatus", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>?> GetWorkSchedule(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetWorkSchedule", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>> GetAccrualBalancesForEmployeeObservable(int clientId, global::System.Guid employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetAccrualBalancesForEmployeeObservable", new global::System.Type[]{typeof(int), typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>?> GetAccrualBalancesForEmployee(int clientId, global::System.Guid employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetAccrualBalancesForEmployee", new global::System.Type[]{typeof(int), typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetTimeOffRequestsForEmployee(int clientId, long empUid)
            {
                object?[] arguments = new object?[] { clientId, empUid };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestsForEmployee", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetTimeOffRequestDetail(global::System.Guid timeOffRequestId)
            {
                object?[] arguments = new object?[] { timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestDetail", new global::System.Type[]{typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestCalendarDayCount>?> GetDepartmentCountForEmployee(global::System.Guid timeOffRequestId)
            {
                object?[] arguments = new object?[] { timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestCalendarDayCount>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetDepartmentCountForEmployee", new global::System.Type[]{typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CreateTimeOffRequest(global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequestViewModel request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("CreateTimeOffRequest", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequestViewModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CancelTimeOffRequestByEmployee(global::System.Guid timeOffRequestId, global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest model)
            {
                object?[] arguments = new object?[] { timeOffRequestId, model };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("CancelTimeOffRequestByEmployee", new global::System.Type[]{typeof(global::System.Guid), typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteTimeOffRequest(global::System.Guid timeOffRequestId, int updatedFrom)
            {
                object?[] arguments = new object?[] { timeOffRequestId, updatedFrom };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("DeleteTimeOffRequest", new global::System.Type[]{typeof(global::System.Guid), typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> EditTimeOffRequestForEmployee(global::System.Guid timeOffRequestId, global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestViewModel model)
            {
                object?[] arguments = new object?[] { timeOffRequestId, model };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("EditTimeOffRequestForEmployee", new global::System.Type[]{typeof(global::System.Guid), typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestViewModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>> GetTimeOffRequestsForManagerObervable(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestsForManagerObervable", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>> GetTimeOffRequestsForManager(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestsForManager", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> UpdateTimeOffRequest(global::System.Guid timeOffRequestId, global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest model)
            {
                object?[] arguments = new object?[] { timeOffRequestId, model };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("UpdateTimeOffRequest", new global::System.Type[]{typeof(global::System.Guid), typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> GetTimeOffRules(long companyId)
            {
                object?[] arguments = new object?[] { companyId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRules", new global::System.Type[]{typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> GetTimeOffRulesById(long companyId, global::System.Collections.Generic.List<string> timeOffRulesParam)
            {
                object?[] arguments = new object?[] { companyId, timeOffRulesParam };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRulesById", new global::System.Type[]{typeof(long), typeof(global::System.Collections.Generic.List<string>)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> RuleValidation(long companyId, global::DralaVan.Modules.TimeOff.Models.RuleValidationRequestModel request)
            {
                object?[] arguments = new object?[] { companyId, request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("RuleValidation", new global::System.Type[]{typeof(long), typeof(global::DralaVan.Modules.TimeOff.Models.RuleValidationRequestModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> GetAcknowledgementMessage(string timeOffRequestId)
            {
                object?[] arguments = new object?[] { timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetAcknowledgementMessage", new global::System.Type[]{typeof(string)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> HasAccruals(int clientId)
            {
                object?[] arguments = new object?[] { clientId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("HasAccruals", new global::System.Type[]{typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> GetFutureBalance(long companyId, int clientId, global::System.Guid employeeId, string forecastDate)
            {
                object?[] arguments = new object?[] { companyId, clientId, employeeId, forecastDate };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetFutureBalance", new global::System.Type[]{typeof(long), typeof(int), typeof(global::System.Guid), typeof(string)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffAccrualBalances(int clientId, long empUid)
            {
                object?[] arguments = new object?[] { clientId, empUid };
                var ___=(global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffAccrualBalances", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.IObservable<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffAccrualBalancesObservable(int clientId, long empUid, int cacheAction)
            {
                object?[] arguments = new object?[] { clientId, empUid, cacheAction };
                var ___=(global::System.IObservable<global::DralaVan.Shared.Models.TimeOff.TimeOffAccrualModel>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffAccrualBalancesObservable", new global::System.Type[]{typeof(int), typeof(long), typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestsModel>> global::DralaVan.Modules.TimeOff.Services.ITimeOff.RetrieveTimeOffRequests(int clientId, long empUid)
            {
                object?[] arguments = new object?[] { clientId, empUid };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestsModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("RetrieveTimeOffRequests", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetNewTimeOffRequestDetails(string timeOffRequestId, int clientId, long empUid, bool hasSchedule)
            {
                object?[] arguments = new object?[] { timeOffRequestId, clientId, empUid, hasSchedule };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetNewTimeOffRequestDetails", new global::System.Type[]{typeof(string), typeof(int), typeof(long), typeof(bool)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.IObservable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetNewTimeOffRequestDetailsObservable(string timeOffRequestId, int clientId, long empUid, bool hasSchedule)
            {
                object?[] arguments = new object?[] { timeOffRequestId, clientId, empUid, hasSchedule };
                var ___=(global::System.IObservable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetNewTimeOffRequestDetailsObservable", new global::System.Type[]{typeof(string), typeof(int), typeof(long), typeof(bool)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.PostTodTimeOffRequest(global::DralaVan.Modules.TimeOff.Models.NewTodTimeOffRequest request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("PostTodTimeOffRequest", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.NewTodTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.PostNewTimeOffRequest(bool isNewAccrualsUser, global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequest request)
            {
                object?[] arguments = new object?[] { isNewAccrualsUser, request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("PostNewTimeOffRequest", new global::System.Type[]{typeof(bool), typeof(global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.UpdateNewTimeOffRequest(bool isNewAccrualsUser, global::DralaVan.Modules.TimeOff.Models.UpdatedTimeOffRequest request)
            {
                object?[] arguments = new object?[] { isNewAccrualsUser, request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("UpdateNewTimeOffRequest", new global::System.Type[]{typeof(bool), typeof(global::DralaVan.Modules.TimeOff.Models.UpdatedTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.DeleteTimeOffRequest(int clientId, long empUid, string timeOffRequestId)
            {
                object?[] arguments = new object?[] { clientId, empUid, timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("DeleteTimeOffRequest", new global::System.Type[]{typeof(int), typeof(long), typeof(string)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.CancelApprovedTimeOffRequest(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("CancelApprovedTimeOffRequest", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetManagerTimeOffRequests(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequests", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetManagerTimeOffRequestsNoCache(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequestsNoCache", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetManagerTimeOffRequestsNoCache(int clientId, int cacheAction)
            {
                object?[] arguments = new object?[] { clientId, cacheAction };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetManagerTimeOffRequestsNoCache", new global::System.Type[]{typeof(int), typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetNewManageTimeOffRequestDetails(global::DralaVan.Modules.TimeOff.Models.TimeOffRequestParams timeOffRequestParams)
            {
                object?[] arguments = new object?[] { timeOffRequestParams };
                var ___=(global::System.Threading.Tasks.Task<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetNewManageTimeOffRequestDetails", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.TimeOffRequestParams)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.UpdateManageTimeOffRequestStatus(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("UpdateManageTimeOffRequestStatus", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetWorkSchedule(int clientId, long employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.ScheduleModel>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetWorkSchedule", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetAccrualBalancesForEmployeeObservable(int clientId, global::System.Guid employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetAccrualBalancesForEmployeeObservable", new global::System.Type[]{typeof(int), typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetAccrualBalancesForEmployee(int clientId, global::System.Guid employeeId)
            {
                object?[] arguments = new object?[] { clientId, employeeId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeOff.AccrualBalancesModel>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetAccrualBalancesForEmployee", new global::System.Type[]{typeof(int), typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffRequestsForEmployee(int clientId, long empUid)
            {
                object?[] arguments = new object?[] { clientId, empUid };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestsForEmployee", new global::System.Type[]{typeof(int), typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffRequestDetail(global::System.Guid timeOffRequestId)
            {
                object?[] arguments = new object?[] { timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestDetail", new global::System.Type[]{typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestCalendarDayCount>?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetDepartmentCountForEmployee(global::System.Guid timeOffRequestId)
            {
                object?[] arguments = new object?[] { timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.IEnumerable<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestCalendarDayCount>?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetDepartmentCountForEmployee", new global::System.Type[]{typeof(global::System.Guid)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.CreateTimeOffRequest(global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequestViewModel request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("CreateTimeOffRequest", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.NewTimeOffRequestViewModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.CancelTimeOffRequestByEmployee(global::System.Guid timeOffRequestId, global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest model)
            {
                object?[] arguments = new object?[] { timeOffRequestId, model };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("CancelTimeOffRequestByEmployee", new global::System.Type[]{typeof(global::System.Guid), typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.DeleteTimeOffRequest(global::System.Guid timeOffRequestId, int updatedFrom)
            {
                object?[] arguments = new object?[] { timeOffRequestId, updatedFrom };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("DeleteTimeOffRequest", new global::System.Type[]{typeof(global::System.Guid), typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.EditTimeOffRequestForEmployee(global::System.Guid timeOffRequestId, global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestViewModel model)
            {
                object?[] arguments = new object?[] { timeOffRequestId, model };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("EditTimeOffRequestForEmployee", new global::System.Type[]{typeof(global::System.Guid), typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequestViewModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffRequestsForManagerObervable(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.IObservable<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestsForManagerObervable", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffRequestsForManager(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject request)
            {
                object?[] arguments = new object?[] { request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffRequestSummaryForManager>>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRequestsForManager", new global::System.Type[]{typeof(global::DralaVan.Modules.TimeOff.Models.GetTimeOffRequestObject)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.UpdateTimeOffRequest(global::System.Guid timeOffRequestId, global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest model)
            {
                object?[] arguments = new object?[] { timeOffRequestId, model };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("UpdateTimeOffRequest", new global::System.Type[]{typeof(global::System.Guid), typeof(global::DralaVan.Modules.TimeOff.Models.UpdateTimeOffRequest)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffRules(long companyId)
            {
                object?[] arguments = new object?[] { companyId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRules", new global::System.Type[]{typeof(long)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetTimeOffRulesById(long companyId, global::System.Collections.Generic.List<string> timeOffRulesParam)
            {
                object?[] arguments = new object?[] { companyId, timeOffRulesParam };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetTimeOffRulesById", new global::System.Type[]{typeof(long), typeof(global::System.Collections.Generic.List<string>)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeOff.Services.ITimeOff.RuleValidation(long companyId, global::DralaVan.Modules.TimeOff.Models.RuleValidationRequestModel request)
            {
                object?[] arguments = new object?[] { companyId, request };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("RuleValidation", new global::System.Type[]{typeof(long), typeof(global::DralaVan.Modules.TimeOff.Models.RuleValidationRequestModel)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetAcknowledgementMessage(string timeOffRequestId)
            {
                object?[] arguments = new object?[] { timeOffRequestId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetAcknowledgementMessage", new global::System.Type[]{typeof(string)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.HasAccruals(int clientId)
            {
                object?[] arguments = new object?[] { clientId };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("HasAccruals", new global::System.Type[]{typeof(int)}))(Client, arguments));
                return ___;
            }

            /// <inheritdoc />
            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?> global::DralaVan.Modules.TimeOff.Services.ITimeOff.GetFutureBalance(long companyId, int clientId, global::System.Guid employeeId, string forecastDate)
            {
                object?[] arguments = new object?[] { companyId, clientId, employeeId, forecastDate };
                var ___=(global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage?>)(((global::System.Func<global::System.Net.Http.HttpClient, object?[], object?>)requestBuilder.BuildRestResultFuncForMethod("GetFutureBalance", new global::System.Type[]{typeof(long), typeof(int), typeof(global::System.Guid), typeof(string)}))(Client, arguments));
                return ___;
            }
        }
    }
}
#pragma warning restore CS8669
#pragma warning restore CA1506
#nullable restore
