/*
 * Declares the HTTP contract from which Refit builds a client for payroll, tax, direct-deposit,
 * paperless-consent, feature-flag and step-up verification services. Each method maps to one route
 * relative to the client's base address. Refit fills each {placeholder} from the parameter of the
 * same name and serializes any [Body] argument. Every method returns the raw HttpResponseMessage,
 * so callers must check the status code and read and parse the content themselves. The interface
 * holds no state.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Modules.Pay.Models;

using Refit;

namespace DralaVan.Modules.Pay.Services
{
    /// <summary>
    /// Refit generates the implementation at runtime from these attributes, so changing a route
    /// string or parameter name changes the request sent with no compile-time check against the
    /// server.
    /// </summary>
    public interface IPay
    {
        /// <summary>
        /// startDate and endDate go into the query exactly as the caller formats them, and
        /// enablePaging is written as a boolean. The fixed action=6 pair appears on every
        /// mobilepayrollservice route here.
        /// </summary>
        [Get("/mobilepayrollservice/api/v3/paydetails/clients/{clientId}/employees/{empUid}/paystubs?startDate={startDate}&endDate={endDate}&enablePaging={enablePaging}&action=6")]
        Task<HttpResponseMessage> GetPayStubs(string clientId,string empUid,
        string startDate, string endDate, bool enablePaging);

        /// <summary>
        /// The numeric ids are formatted straight into the path, unlike the string ids taken by
        /// GetPayStubs.
        /// </summary>
        [Get("/mobilepayrollservice/api/v3/paydocuments/clients/{clientId}/employees/{empUid}/taxdocuments?action=6")]
        Task<HttpResponseMessage> GetTaxDocuments(int clientId, long empUid);

        [Get("/mobilepayrollservice/api/v3/paydetails/clients/{clientId}/employees/{empUid}/paystubs/{payStubUid}?action=6")]
        Task<HttpResponseMessage> GetHistoryStubDetails(string clientId, string empUid, string payStubUid);

        /// <summary>
        /// All three query values are passed through as given strings, so their formats must match
        /// what the service expects.
        /// </summary>
        [Get("/mobilepayrollservice/api/v3/paydocuments/clients/{clientId}/employees/{empUid}/paystubdocument?checkDate={checkDate}&processDate={processDate}&checkType={checkType}&action=6")]
        Task<HttpResponseMessage> GetPayStubDocument(
            string clientId, string empUid,
            string checkDate, string processDate,
            string checkType);

        /// <summary>
        /// checkDate has no placeholder in the template, so Refit appends it as an extra query
        /// parameter after action=6.
        /// </summary>
        [Get("/mobilepayrollservice/api/v3/paydetails/clients/{clientId}/employees/{empUid}/yeartodate?action=6")]
        Task<HttpResponseMessage> GetYearToDateHistory(int clientId, long empUid, string checkDate);
        
        [Get("/mobileinfrastructureservice/api/v2_2/StepupAuth/ShouldChallenge")]
        Task<HttpResponseMessage> ShouldChallenge();

        /// <summary>
        /// A Serialized body is written by Refit's content serializer, which is JSON by default.
        /// </summary>
        [Post("/mobileinfrastructureservice/api/v2_2/StepupAuth/VerifyChallenge")]
        Task<HttpResponseMessage> VerifyChallenge(
        [Body(BodySerializationMethod.Serialized)] StepupChallengeModel model);

        /// <summary>
        /// This follows the same step-up pattern as ShouldChallenge and VerifyChallenge, with the
        /// client and employee ids in the path.
        /// </summary>
        [Get("/DirectDepositApi/api/v1/directdeposit/IdentityVerification/{clientId}/{employeeUid}")]
        Task<HttpResponseMessage> ShouldChallengeDirectDeposit(int clientId, long employeeUid);

        [Post("/DirectDepositApi/api/v1/directdeposit/IdentityVerification")]
        Task<HttpResponseMessage> VerifyChallengeDirectDeposit(
            [Body(BodySerializationMethod.Serialized)] StepupChallengeModel model);

        /// <summary>
        /// The consentYear parameter fills the year query key by name.
        /// </summary>
        [Get("/PayrollEmployeeSetup/v2/employees/{guid}/paperlessoptions?year={consentYear}")]
        Task<HttpResponseMessage> GetPaperlessDocuments(string guid, string consentYear);

        /// <summary>
        /// A [Body] without an explicit method uses Refit's default handling, which serializes the
        /// model object.
        /// </summary>
        [Post("/PayrollEmployeeSetup/v1/employees/{guid}/paperlessoptions")]
        Task<HttpResponseMessage> SubmitPaperlessDocuments(string guid, [Body] PaperLessOptionsModel paperLessOptionsModel);

        [Get("/AcaConnectService/API/Documents/Employees/{clientId}/{empUid}")]
        Task<HttpResponseMessage> ViewPaperlessDocument(int clientId, long empUid);

        [Get("/payrollfeatureflagservice/Feature/{featureName}")]
        Task<HttpResponseMessage> GetFeatureFlag(string featureName);

        /// <summary>
        /// Overloads with GetFeatureFlag(string) and adds a client-scoped route keyed by clientId.
        /// </summary>
        [Get("/payrollfeatureflagservice/client/{clientId}/feature/{featureName}")]
        Task<HttpResponseMessage> GetFeatureFlag(int clientId, string featureName);

        /// <summary>
        /// Uses the same route as the one-argument GetFeatureFlag and differs only in its method
        /// name.
        /// </summary>
        [Get("/payrollfeatureflagservice/Feature/{featureName}")]
        Task<HttpResponseMessage> GetWithholdingTaxesFeatureFlag(string featureName);

        [Get("/mobilepayrollservice/api/v3/paydocuments/clients/{clientId}/employees/{empUid}/allpaystubdocuments?currentDate={currentDate}&action=6")]
        Task<HttpResponseMessage> GetPayStubDocuments(string clientId, string empUid, string currentDate);

        [Get("/PerformAPI/API/GlobalTaxWithholdingForm?globalTaxCode={taxCode}")]
        Task<HttpResponseMessage> GetGlobalTaxWithholding(string taxCode);

        [Get("/PerformApi/EmployeeTaxWithholding/{clientId}/{empUid}?employeeTaxUid={taxUid}")]
        Task<HttpResponseMessage> GetEmployeeTaxWithholdingHistory(int clientId, long empUid, string taxUid);

        /// <summary>
        /// This DELETE carries the model's properties as a form-urlencoded body rather than JSON.
        /// </summary>
        [Delete("/PerformApi/EmployeeTaxWithholding")]
        Task<HttpResponseMessage> DeleteTaxWithholdingHistory([Body(BodySerializationMethod.UrlEncoded)] EmployeeTaxWithholding employeeTaxWithholding);

        [Get("/performapi/api/EmployeeTax/StateAndFederalTaxes/{clientId}/{empUid}")]
        Task<HttpResponseMessage> GetEmployeeStateAndFederalTaxes(int clientId, long empUid);

        [Get("/taxsetup/v1/employees/{employeeUid}/employeetaxes/activeworkflowinstances")]
        Task<HttpResponseMessage> GetEmployeeHasPendingCheckpoints(string employeeUid);

        /// <summary>
        /// Refit binds placeholders by name, so parameter order can differ from the order in the
        /// route.
        /// </summary>
        [Get("/taxsetup/v1/employees/{employeeUid}/employeetaxes/workflowtypes/{workflowType}/workflowinstances/{checkpointInstanceUid}/details")]
        Task<HttpResponseMessage> GetUpdateRequestDetails(string workflowType, Guid? employeeUid, Guid? checkpointInstanceUid);

        /// <summary>
        /// The employee and instance ids travel in the path, while the payload is sent as a
        /// serialized body.
        /// </summary>
        [Post("/taxsetup/v1/employees/{employeeUid}/employeetaxes/workflowtypes/{workflowType}/workflowinstances/{checkpointInstanceUid}/Cancel")]
        Task<HttpResponseMessage> DeletePendingRequest(Guid? employeeUid, string workflowType, Guid? checkpointInstanceUid, [Body(BodySerializationMethod.Serialized)] CancelChangeRequestPayload payload);

        /// <summary>
        /// Shares its route with DeleteTaxWithholdingHistory. Only the verb differs, and the body
        /// is again form-urlencoded.
        /// </summary>
        [Post("/PerformApi/EmployeeTaxWithholding")]
        Task<HttpResponseMessage> SaveWithholding([Body(BodySerializationMethod.UrlEncoded)] UpdateEmployeeTaxWithholding employeeTaxWithholding);

        [Get("/performapi/api/EmployeeTax/GetPensionTypes")]
        Task<HttpResponseMessage> GetPensionTypes();

        [Get("/Comphistory/v1/turbotaxbannerconfiguration")]
        Task<HttpResponseMessage> GetTurboTaxDateRange();

        /// <summary>
        /// The three Guids are formatted into the path to select one employee and two paystubs.
        /// </summary>
        [Get("/compHistory/v1/paydetails/employees/{employeeId}/fromPaystub/{fromPaystubId}/toPaystub/{toPaystubId}")]
        Task<HttpResponseMessage> GetPaystubsToCompare(Guid employeeId, Guid fromPaystubId, Guid toPaystubId);

        [Get("/DirectDepositApi/api/v1/directdeposit/Get/{clientId}/{employeeId}")]
        Task<HttpResponseMessage> GetDirectDepositAccounts(int clientId, long employeeId);

        /// <summary>
        /// accountUid goes in the query string, while the client and employee ids go in the path.
        /// </summary>
        [Get("/DirectDepositApi/api/v1/directdeposit/GetAccountNumber/{clientId}/{employeeId}?accountUid={accountUid}")]
        Task<HttpResponseMessage> GetDirectDepositAccountNumber(int clientId, long employeeId, string accountUid);

        /// <summary>
        /// columnCode is inserted between the single quotes of an OData $filter string literal, and
        /// Refit URL-encodes it.
        /// </summary>
        [Get("/performapi/api/SystemLookup?$filter=ColumnCode eq '{columnCode}'")]
        Task<HttpResponseMessage> GetSystemLookUpConstants(string columnCode);

        /// <summary>
        /// Uses the same OData filter shape as GetSystemLookUpConstants, matching on RoutingNumber.
        /// </summary>
        [Get("/PerformApi/api/Bank?$filter=RoutingNumber eq '{routingNumber}'")]
        Task<HttpResponseMessage> GetRoutingNumberData(string routingNumber);

        [Post("/DirectDepositApi/api/v1/directdeposit")]
        Task<HttpResponseMessage> SaveDirectDeposit([Body(BodySerializationMethod.Serialized)] DirectDeposit directDeposit);

        /// <summary>
        /// Shares the PUT verb and route with DeactivateDirectDeposits.
        /// </summary>
        [Put("/DirectDepositApi/api/v1/directdeposit")]
        Task<HttpResponseMessage> UpdateDirectDeposit([Body(BodySerializationMethod.Serialized)] DirectDeposit directDeposit);

        [Get("/DirectDepositApi/api/v1/directdeposit/GetAvailableClientDeductionsToAdd/{clientId}/{employeeId}")]
        Task<HttpResponseMessage> GetDirectDepositDeduction(int clientId, long? employeeId);

        /// <summary>
        /// Requests from this method and UpdateDirectDeposit differ on the wire only in the
        /// DirectDeposit contents the caller supplies.
        /// </summary>
        [Put("/DirectDepositApi/api/v1/directdeposit")]
        Task<HttpResponseMessage> DeactivateDirectDeposits([Body] DirectDeposit directDepositModel);

        /// <summary>
        /// This DELETE sends the model in the request body rather than identifying it in the path.
        /// </summary>
        [Delete("/DirectDepositApi/api/v1/directdeposit")]
        Task<HttpResponseMessage> DeleteDirectDepositAccount([Body] DirectDeposit directDepositModel);

        [Get("/DirectDepositApi/api/v1/directdeposit/HasMultiplePendingCheckpoint/{clientId}/{employeeId}")]
        Task<HttpResponseMessage> GetMultiplePendingCheckpoint(int clientId, long? employeeId);

        /// <summary>
        /// workflowType and the nullable ids are all path segments, filled by name.
        /// </summary>
        [Get("/DirectDepositApi/api/v1/directdeposit/{workflowType}/{clientId}/{employeeId}/{checkpointInstanceUid}/details")]
        Task<HttpResponseMessage> GetDirectDepositCheckpointState(string workflowType,int clientId, long? employeeId,Guid? checkpointInstanceUid);

        [Post("/DirectDepositApi/api/v1/directdeposit/{workflowType}/{clientId}/{employeeId}/{checkpointInstanceUid}/cancel")]
        Task<HttpResponseMessage> CancelDirectDepositPendingRequest(string workflowType,int clientId, long? employeeId, Guid? checkpointInstanceUid, [Body(BodySerializationMethod.Serialized)] CancelChangeRequestPayload payload);

        /// <summary>
        /// This call sends no body, and every input is a path segment. Compare
        /// CancelReviewDirectDeposit, which uses PUT on a sibling route.
        /// </summary>
        [Post("/DirectDepositApi/api/v1/directdeposit/{clientId}/{employeeUid}/verification/{verificationReferenceId}/ConfirmReview")]
        Task<HttpResponseMessage> ConfirmReviewDirectDeposit(int clientId, long? employeeUid, Guid? verificationReferenceId);

        [Put("/DirectDepositApi/api/v1/directdeposit/{clientId}/{employeeUid}/verification/{verificationReferenceId}/CancelReview")]
        Task<HttpResponseMessage> CancelReviewDirectDeposit(int clientId, long? employeeUid, Guid? verificationReferenceId);

        /// <summary>
        /// The company, client and employee ids together form the path that selects one employee's
        /// pay rates.
        /// </summary>
        [Get("/PayrollPayRates/api/v1/Company/{companyId}/Client/{clientId}/Employee/{employeeId}/PayRate")]
        Task<HttpResponseMessage> GetPayrates(int companyId, int clientId, long? employeeId);
    }
}
