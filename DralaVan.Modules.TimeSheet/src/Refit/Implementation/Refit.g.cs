namespace Refit.Implementation {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading.Tasks;
    using Refit;


    [global::DralaVan.Modules.TimeSheetRefitInternalGenerated.Preserve]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Obfuscation(Exclude=true)]
    internal static class Generated {
        [global::DralaVan.Modules.TimeSheetRefitInternalGenerated.Preserve]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Obfuscation(Exclude=true)]
        class DralaVanModulesTimeSheetServicesITimeSheet : DralaVan.Modules.TimeSheet.Services.ITimeSheet {
        
            public System.Net.Http.HttpClient Client { get; }
            readonly IRequestBuilder requestBuilder;

            public DralaVanModulesTimeSheetServicesITimeSheet(
                HttpClient client,
                IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }




            public Task<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries> GetEmployeeTimeSheetSummary(int clientId, long employeeId, String todaysDate)
            {
                var arguments = new object[] { clientId, employeeId, todaysDate };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimeSheetSummary",new Type[] { typeof(int), typeof(long), typeof(string) } )(Client, arguments);
            }
            
            public IObservable<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries> GetEmployeeTimeSheetSummaryObservable(int clientId, long employeeId, String todaysDate)
            {
                var arguments = new object[] { clientId, employeeId, todaysDate };
                return (IObservable<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimeSheetSummaryObservable",new Type[] { typeof(int), typeof(long), typeof(string) } )(Client, arguments);
            }
            
            public Task<HttpResponseMessage> GetTimeSheet(int clientId, long employeeUid, String date, String periodStartDate, String periodEndDate)
            {
                var arguments = new object[] { clientId, employeeUid, date, periodStartDate, periodEndDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetTimeSheet",new Type[] { typeof(int), typeof(long), typeof(string), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            public Task<HttpResponseMessage> GetAllocations(int clientId, long employeeUid, String startDate, String endDate)
            {
                var arguments = new object[] { clientId, employeeUid, startDate, endDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAllocations",new Type[] { typeof(int), typeof(long), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            public Task<DralaVan.Modules.TimeSheet.Models.TimeSheetDailyAllocations> GetAllocationsAsync(int clientId, long employeeUid, String startDate, String endDate)
            {
                var arguments = new object[] { clientId, employeeUid, startDate, endDate };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeSheetDailyAllocations>)requestBuilder.BuildRestResultFuncForMethod("GetAllocationsAsync",new Type[] { typeof(int), typeof(long), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            public Task<HttpResponseMessage> DeleteAllocation(String allocationGroupId, String startDate, String endDate)
            {
                var arguments = new object[] { allocationGroupId, startDate, endDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteAllocation",new Type[] { typeof(string), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            public Task<HttpResponseMessage> PostAllocationHours(List<DralaVan.Modules.TimeSheet.Models.TimeSheetAllocationHours> request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostAllocationHours",new Type[] { typeof(List<DralaVan.Modules.TimeSheet.Models.TimeSheetAllocationHours>) } )(Client, arguments);
            }
            
            public Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation> AddAllocation(DralaVan.Modules.TimeSheet.Models.TimeAllocation request)
            {
                var arguments = new object[] { request };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation>)requestBuilder.BuildRestResultFuncForMethod("AddAllocation",new Type[] { typeof(DralaVan.Modules.TimeSheet.Models.TimeAllocation) } )(Client, arguments);
            }
            
            public Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation> EditAllocation(DralaVan.Modules.TimeSheet.Models.TimeAllocation request)
            {
                var arguments = new object[] { request };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation>)requestBuilder.BuildRestResultFuncForMethod("EditAllocation",new Type[] { typeof(DralaVan.Modules.TimeSheet.Models.TimeAllocation) } )(Client, arguments);
            }
            
            public Task<HttpResponseMessage> GetEmployeeTimecardApprovalSummary(int clientId, long employeeId)
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimecardApprovalSummary",new Type[] { typeof(int), typeof(long) } )(Client, arguments);
            }
            
            public Task<HttpResponseMessage> PostTimeCardApproval(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostTimeCardApproval",new Type[] { typeof(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest) } )(Client, arguments);
            }
            
            public Task<DralaVan.Modules.TimeSheet.Models.LaborCategoriesAndDepartments> GetLaborCategoriesAndDepartments(int clientId, long employeeUid, Boolean usePunchProfile)
            {
                var arguments = new object[] { clientId, employeeUid, usePunchProfile };
                return (Task<DralaVan.Modules.TimeSheet.Models.LaborCategoriesAndDepartments>)requestBuilder.BuildRestResultFuncForMethod("GetLaborCategoriesAndDepartments",new Type[] { typeof(int), typeof(long), typeof(bool) } )(Client, arguments);
            }
            
            Task<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.GetEmployeeTimeSheetSummary(int clientId, long employeeId, String todaysDate)
            {
                var arguments = new object[] { clientId, employeeId, todaysDate };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimeSheetSummary",new Type[] { typeof(int), typeof(long), typeof(string) } )(Client, arguments);
            }
            
            IObservable<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.GetEmployeeTimeSheetSummaryObservable(int clientId, long employeeId, String todaysDate)
            {
                var arguments = new object[] { clientId, employeeId, todaysDate };
                return (IObservable<DralaVan.Modules.TimeSheet.Models.TimeSheetSummaries>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimeSheetSummaryObservable",new Type[] { typeof(int), typeof(long), typeof(string) } )(Client, arguments);
            }
            
            Task<HttpResponseMessage> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.GetTimeSheet(int clientId, long employeeUid, String date, String periodStartDate, String periodEndDate)
            {
                var arguments = new object[] { clientId, employeeUid, date, periodStartDate, periodEndDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetTimeSheet",new Type[] { typeof(int), typeof(long), typeof(string), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            Task<HttpResponseMessage> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.GetAllocations(int clientId, long employeeUid, String startDate, String endDate)
            {
                var arguments = new object[] { clientId, employeeUid, startDate, endDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAllocations",new Type[] { typeof(int), typeof(long), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            Task<DralaVan.Modules.TimeSheet.Models.TimeSheetDailyAllocations> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.GetAllocationsAsync(int clientId, long employeeUid, String startDate, String endDate)
            {
                var arguments = new object[] { clientId, employeeUid, startDate, endDate };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeSheetDailyAllocations>)requestBuilder.BuildRestResultFuncForMethod("GetAllocationsAsync",new Type[] { typeof(int), typeof(long), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            Task<HttpResponseMessage> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.DeleteAllocation(String allocationGroupId, String startDate, String endDate)
            {
                var arguments = new object[] { allocationGroupId, startDate, endDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteAllocation",new Type[] { typeof(string), typeof(string), typeof(string) } )(Client, arguments);
            }
            
            Task<HttpResponseMessage> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.PostAllocationHours(List<DralaVan.Modules.TimeSheet.Models.TimeSheetAllocationHours> request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostAllocationHours",new Type[] { typeof(List<DralaVan.Modules.TimeSheet.Models.TimeSheetAllocationHours>) } )(Client, arguments);
            }
            
            Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.AddAllocation(DralaVan.Modules.TimeSheet.Models.TimeAllocation request)
            {
                var arguments = new object[] { request };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation>)requestBuilder.BuildRestResultFuncForMethod("AddAllocation",new Type[] { typeof(DralaVan.Modules.TimeSheet.Models.TimeAllocation) } )(Client, arguments);
            }
            
            Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.EditAllocation(DralaVan.Modules.TimeSheet.Models.TimeAllocation request)
            {
                var arguments = new object[] { request };
                return (Task<DralaVan.Modules.TimeSheet.Models.TimeAllocation>)requestBuilder.BuildRestResultFuncForMethod("EditAllocation",new Type[] { typeof(DralaVan.Modules.TimeSheet.Models.TimeAllocation) } )(Client, arguments);
            }
            
            Task<HttpResponseMessage> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.GetEmployeeTimecardApprovalSummary(int clientId, long employeeId)
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTimecardApprovalSummary",new Type[] { typeof(int), typeof(long) } )(Client, arguments);
            }
            
            Task<HttpResponseMessage> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.PostTimeCardApproval(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostTimeCardApproval",new Type[] { typeof(DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest) } )(Client, arguments);
            }
            
            Task<DralaVan.Modules.TimeSheet.Models.LaborCategoriesAndDepartments> global::DralaVan.Modules.TimeSheet.Services.ITimeSheet.GetLaborCategoriesAndDepartments(int clientId, long employeeUid, Boolean usePunchProfile)
            {
                var arguments = new object[] { clientId, employeeUid, usePunchProfile };
                return (Task<DralaVan.Modules.TimeSheet.Models.LaborCategoriesAndDepartments>)requestBuilder.BuildRestResultFuncForMethod("GetLaborCategoriesAndDepartments",new Type[] { typeof(int), typeof(long), typeof(bool) } )(Client, arguments);
            }
        }

    }
}
