/*
 * Declares the pay module's HTTP API as a Refit interface. Each method's attribute gives one verb
 * and route, and every call returns a raw HttpResponseMessage that callers must check and read
 * themselves. A placeholder in braces takes the value of the parameter with the same name,
 * wherever that parameter sits in the signature. The DralaVanModulesPayServicesIPay class looks
 * each method up by name and exact parameter type list, so a signature changed here must also
 * change in that class's type lists.
 */
using DralaVan.Modules.Pay.Models;
using DralaVan.Shared.Models.Shared;
using Refit;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace DralaVan.Modules.Pay.Services
{
    /// <summary>
    /// This header sits on the interface, so it is sent with the request of every method below,
    /// whatever the verb.
    /// </summary>
    [Headers("x-client-name: Mobile_NET")]
    public interface IPay
    {
        /// <summary>
        /// This route has a slash before the "?" that the other paystub routes lack, and it carries
        /// the bool paging flag as a query value.
        /// </summary>
        [Get("/api/v1/paystubs/?zallariaId={clientId}&employeeUid={empUid}&startDate={startDate}&endDate={endDate}&enablePaging={enablePaging}")]
        Task<HttpResponseMessage> GetPayStubs(string clientId, string empUid, string startDate, string endDate, bool enablePaging);

        /// <summary>
        /// The query key is zallariaId while the parameter is clientId. The placeholder name has to
        /// match the parameter, not the key.
        /// </summary>
        [Get("/api/v1/paystubs/taxdocuments?zallariaId={clientId}&employeeUid={empUid}")]
        Task<HttpResponseMessage> GetTaxDocuments(int clientId, long empUid);

        /// <summary>
        /// payStubUid fills a path segment, not a query key.
        /// </summary>
        [Get("/api/v1/paystubs/{payStubUid}?zallariaId={clientId}&employeeUid={empUid}")]
        Task<HttpResponseMessage> GetHistoryStubDetails(string clientId, string empUid, string payStubUid);

        [Get("/api/v1/paystubs/document?zallariaId={clientId}&employeeUid={empUid}&checkDate={checkDate}&processDate={processDate}&checkType={checkType}")]
        Task<HttpResponseMessage> GetPayStubDocument(string clientId, string empUid, string checkDate, string processDate, string checkType);

        /// <summary>
        /// GetYearToDateHistory reads the calendar route.
        /// </summary>
        [Get("/api/v1/paystubs/calendar?zallariaId={clientId}&employeeUid={empUid}&checkDate={checkDate}")]
        Task<HttpResponseMessage> GetYearToDateHistory(int clientId, long empUid, string checkDate);

        [Get("/api/v1/stepup/should-challenge")]
        Task<HttpResponseMessage> ShouldChallenge();

        /// <summary>
        /// The step-up model is posted with no route values. VerifyChallengeDirectDeposit posts the
        /// same type to another route.
        /// </summary>
        [Post("/api/v1/stepup/")]
        Task<HttpResponseMessage> VerifyChallenge(StepupChallengeModel model);

        /// <summary>
        /// The direct deposit endpoints use the lowercase keys paycorid and employeeuid. Other
        /// endpoints use zallariaId and employeeUid, so keep each route's spelling as it stands.
        /// </summary>
        [Get("/api/v1/directdeposit/shouldchallenge?paycorid={clientId}&employeeuid={employeeUid}")]
        Task<HttpResponseMessage> ShouldChallengeDirectDeposit(int clientId, long employeeUid);

        [Post("/api/v1/directdeposit/stepup")]
        Task<HttpResponseMessage> VerifyChallengeDirectDeposit(StepupChallengeModel model);

        /// <summary>
        /// This is a POST on the same route as SubmitPaperlessDocuments. It differs in sending a
        /// consent year instead of an options model.
        /// </summary>
        [Post("/api/v1/paperlessdocuments")]
        Task<HttpResponseMessage> GetPaperlessDocuments([AliasAs("user-guid")] string guid, [AliasAs("consent-year")] string consentYear);

        [Post("/api/v1/paperlessdocuments")]
        Task<HttpResponseMessage> SubmitPaperlessDocuments([AliasAs("user-guid")] string guid, PaperLessOptionsModel paperLessOptionsModel);

        [Get("/api/v1/paperlessdocuments/w2document?zallariaId={clientId}&employeeUid={empUid}")]
        Task<HttpResponseMessage> ViewPaperlessDocument(int clientId, long empUid);

        /// <summary>
        /// The client id is fixed at 1 in this route. The overload below lets the caller supply it.
        /// </summary>
        [Get("/api/v1/featureflag/{featureName}?clientId=1")]
        Task<HttpResponseMessage> GetFeatureFlag(string featureName);

        [Get("/api/v1/featureflag/{featureName}?clientId={clientId}")]
        Task<HttpResponseMessage> GetFeatureFlag(int clientId, string featureName);

        /// <summary>
        /// This is the same route and fixed client id as the one-argument GetFeatureFlag.
        /// </summary>
        [Get("/api/v1/featureflag/{featureName}?clientId=1")]
        Task<HttpResponseMessage> GetWithholdingTaxesFeatureFlag(string featureName);

        /// <summary>
        /// currentDate is a string passed as given, on the version3 document route.
        /// </summary>
        [Get("/api/v1/paystubs/version3/document?zallariaId={clientId}&employeeUid={empUid}&currentDate={currentDate}")]
        Task<HttpResponseMessage> GetPayStubDocuments(string clientId, string empUid, string currentDate);

        [Get("/api/v1/withholdingtaxes/globals?taxCode={taxCode}")]
        Task<HttpResponseMessage> GetGlobalTaxWithholding(string taxCode);

        [Get("/api/v1/withholdingtaxes/list/pending?zallariaId={clientId}&employeeUid={empUid}&taxUid={taxUid}")]
        Task<HttpResponseMessage> GetEmployeeTaxWithholdingHistory(int clientId, long empUid, string taxUid);

        /// <summary>
        /// This DELETE sends the withholding model as the request body, since the parameter is
        /// marked as the body.
        /// </summary>
        [Delete("/api/v1/withholdingtaxes/resubmit")]
        Task<HttpResponseMessage> DeleteTaxWithholdingHistory([Body] EmployeeTaxWithholding employeeTaxWithholding);

        [Get("/api/v1/withholdingtaxes?zallariaId={clientId}&employeeUid={empUid}")]
        Task<HttpResponseMessage> GetEmployeeStateAndFederalTaxes(int clientId, long empUid);

        /// <summary>
        /// employeeUid is a string here and fills a path segment.
        /// </summary>
        [Get("/api/v1/workflow/workflows/employee/{employeeUid}/hasPendingCheckpoints")]
        Task<HttpResponseMessage> GetEmployeeHasPendingCheckpoints(string employeeUid);

        /// <summary>
        /// checkpointInstanceUid fills the workflowCheckpointInstanceUid key, so the key and
        /// placeholder names differ.
        /// </summary>
        [Get("/api/v1/workflow/employees/updaterequests?workflowType={workflowType}&employeeUid={employeeUid}&workflowCheckpointInstanceUid={checkpointInstanceUid}")]
        Task<HttpResponseMessage> GetUpdateRequestDetails(string workflowType, Guid? employeeUid, Guid? checkpointInstanceUid);

        /// <summary>
        /// Despite its name, this method uses POST, and the payload appears in no placeholder.
        /// </summary>
        [Post("/api/v1/workflow/employees/cancelpendingrequest?employeeUid={employeeUid}&workflowType={workflowType}&workflowCheckpointInstanceUid={checkpointInstanceUid}")]
        Task<HttpResponseMessage> DeletePendingRequest(Guid? employeeUid, string workflowType, Guid? checkpointInstanceUid, CancelChangeRequestPayload payload);

        [Post("/api/v1/withholdingtaxes/save")]
        Task<HttpResponseMessage> SaveWithholding(UpdateEmployeeTaxWithholding employeeTaxWithholding);

        [Get("/api/v1/withholdingtaxes/pensiontypes")]
        Task<HttpResponseMessage> GetPensionTypes();

        [Get("/api/v1/withholdingtaxes/turbo-tax-date-range")]
        Task<HttpResponseMessage> GetTurboTaxDateRange();

        /// <summary>
        /// Unlike the other paystub routes, this one identifies the employee by a Guid, not by a
        /// numeric id plus zallariaId.
        /// </summary>
        [Get("/api/v1/paystubs/version3/search/comparePaystubs?employeeId={employeeId}&fromPaystubId={fromPaystubId}&toPaystubId={toPaystubId}")]
        Task<HttpResponseMessage> GetPaystubsToCompare(Guid employeeId, Guid fromPaystubId, Guid toPaystubId);

        [Get("/api/v1/directdeposit?paycorid={clientId}&employeeuid={employeeId}")]
        Task<HttpResponseMessage> GetDirectDepositAccounts(int clientId, long employeeId);

        [Get("/api/v1/directdeposit/accountnumber?paycorid={clientId}&employeeuid={employeeId}&accountuid={accountUid}")]
        Task<HttpResponseMessage> GetDirectDepositAccountNumber(int clientId, long employeeId, string accountUid);

        [Get("/api/v1/systemlookup?columnCode={columnCode}")]
        Task<HttpResponseMessage> GetSystemLookUpConstants(string columnCode);

        [Get("/api/v1/directdeposit/routing?routingNumber={routingNumber}")]
        Task<HttpResponseMessage> GetRoutingNumberData(string routingNumber);

        /// <summary>
        /// The create call is a POST, while UpdateDirectDeposit sends the same model by PUT to this
        /// path.
        /// </summary>
        [Post("/api/v1/directdeposit")]
        Task<HttpResponseMessage> SaveDirectDeposit(DirectDeposit directDeposit);

        [Put("/api/v1/directdeposit")]
        Task<HttpResponseMessage> UpdateDirectDeposit(DirectDeposit directDeposit);

        /// <summary>
        /// Unlike the other direct deposit routes, this one uses the zallariaId and employeeUid
        /// keys.
        /// </summary>
        [Get("/api/v1/directdeposit/deduction?zallariaId={clientId}&employeeUid={employeeId}")]
        Task<HttpResponseMessage> GetDirectDepositDeduction(int clientId, long? employeeId);

        /// <summary>
        /// Deactivation is a POST with the model, not a DELETE.
        /// </summary>
        [Post("/api/v1/directdeposit/deactivate")]
        Task<HttpResponseMessage> DeactivateDirectDeposits(DirectDeposit directDepositModel);

        /// <summary>
        /// Deletion is also a POST to a delete path.
        /// </summary>
        [Post("/api/v1/directdeposit/delete")]
        Task<HttpResponseMessage> DeleteDirectDepositAccount(DirectDeposit directDepositModel);

        [Get("/api/v1/workflow/workflows/employee/multiple/pending/checkpoint?zallariaId={clientId}&employeeUid={employeeId}")]
        Task<HttpResponseMessage> GetMultiplePendingCheckpoint(int clientId, long? employeeId);

        /// <summary>
        /// This query mixes the camel-case zallariaId key with a lowercase employeeuid key.
        /// </summary>
        [Get("/api/v1/workflow/employees/updaterequests/state?workflowType={workflowType}&zallariaId={clientId}&employeeuid={employeeId}&workflowCheckpointInstanceUid={checkpointInstanceUid}")]
        Task<HttpResponseMessage> GetDirectDepositCheckpointState(string workflowType, int clientId, long? employeeId, Guid? checkpointInstanceUid);

        /// <summary>
        /// The route matches DeletePendingRequest apart from the extra zallariaId key and the
        /// numeric employee id.
        /// </summary>
        [Post("/api/v1/workflow/employees/cancelpendingrequest?zallariaId={clientId}&employeeUid={employeeId}&workflowType={workflowType}&workflowCheckpointInstanceUid={checkpointInstanceUid}")]
        Task<HttpResponseMessage> CancelDirectDepositPendingRequest(string workflowType, int clientId, long? employeeId, Guid? checkpointInstanceUid, CancelChangeRequestPayload payload);

        /// <summary>
        /// Confirm and cancel share a signature and differ only in the last path segment.
        /// </summary>
        [Post("/api/v1/workflow/employees/account/confirmReview?zallariaId={clientId}&employeeuid={employeeUid}&verificationRefId={verificationReferenceId}")]
        Task<HttpResponseMessage> ConfirmReviewDirectDeposit(int clientId, long? employeeUid, Guid? verificationReferenceId);

        [Post("/api/v1/workflow/employees/account/cancelReview?zallariaId={clientId}&employeeuid={employeeUid}&verificationRefId={verificationReferenceId}")]
        Task<HttpResponseMessage> CancelReviewDirectDeposit(int clientId, long? employeeUid, Guid? verificationReferenceId);

        /// <summary>
        /// companyId fills the path, while clientId and employeeId go in the query.
        /// </summary>
        [Get("/api/v1/payrates/list/{companyId}?zallariaId={clientId}&employeeUid={employeeId}")]
        Task<HttpResponseMessage> GetPayrates(int companyId, int clientId, long? employeeId);
    }
}
