/*
 * Declares the expense HTTP API as a Refit interface, so Refit generates every call. Each {name}
 * in a route is filled from the argument of that name, and an argument absent from the route is
 * appended as a query parameter. Most mobile routes use v1.4 and carry clientid in the query,
 * while approval, denial, OCR, departments, company profile and receipt upload, rename and removal
 * use the v1 API. Each method returns the raw HttpResponseMessage, so Refit does not throw on
 * error statuses and callers must check the status and parse the body themselves.
 */
using Newtonsoft.Json.Linq;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Services;
using Refit;
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Services
{
    public interface IExpense
    {
        #region Expense Placement

        [Get("/expensemanagementmobile/api/v1.4/dashboard?clientid={clientId}")]
        Task<HttpResponseMessage> GetDashboardItems(int clientId);

        /// <summary>
        /// Sends the model form URL-encoded rather than as JSON; SaveExpenseReport posts to this
        /// same Reports/save route with an ExpenseReport model.
        /// </summary>
        [Post("/expensemanagementmobile/api/v1.4/Reports/save?clientid={clientId}")]
        Task<HttpResponseMessage> CreateExpenseReport(int clientId, [Body(BodySerializationMethod.UrlEncoded)] CreateExpenseReportModel requestmodel);

        [Get("/expensemanagementmobile/api/v1.4/reports?clientid={clientId}")]
        Task<HttpResponseMessage> GetDraftItems(int clientId);

        [Get("/expensemanagementmobile/api/v1.4/reports/{reportId}/expenseitems?clientid={clientId}")]
        Task<HttpResponseMessage> GetReportExpenses(int clientId, int reportId);

        [Delete("/expensemanagementmobile/api/v1.4/reports/{reportId}?clientid={clientId}")]
        Task<HttpResponseMessage> DeleteReport(int clientId, int reportId);

        #endregion

        #region vendor

        [Get("/expensemanagementmobile/api/v1.4/recentvendors?clientid={clientId}")]
        Task<HttpResponseMessage> GetVendorList(int clientId);

        /// <summary>
        /// vendorName is substituted into the query string and escaped by Refit, so a name with
        /// spaces or ampersands stays one parameter.
        /// </summary>
        [Delete("/expensemanagementmobile/api/v1.4/recentvendors?clientid={clientId}&vendor={vendorName}")]
        Task<HttpResponseMessage> RemoveVendor(int clientId, string vendorName);

        [Post("/expensemanagementmobile/api/v1.4/recentvendors?clientid={clientId}&vendor={vendorName}")]
        Task<HttpResponseMessage> AddVendor(int clientId, string vendorName);

        /// <summary>
        /// Sits in the vendor region but saves an expense item, sent form URL-encoded.
        /// </summary>
        [Post("/expensemanagementmobile/api/v1.4/Expenses/Save?clientid={clientId}")]
        Task<HttpResponseMessage> SaveExpenseItem(int clientId,[Body(BodySerializationMethod.UrlEncoded)] ExpenseItem requestmodel);
        #endregion

        #region Category

        [Get("/expensemanagementmobile/api/v1.4/Categories?clientid={clientId}")]
        Task<HttpResponseMessage> GetCategories(int clientId);

        [Get("/expensemanagementmobile/api/v1.4/Currencies?clientid={clientId}")]
        Task<HttpResponseMessage> GetCurrencies(int clientId);

        #endregion Category

        #region Attendee

        [Get("/expensemanagementmobile/api/v1.4/attendees?clientid={clientId}")]
        Task<HttpResponseMessage> GetAttendeeList(int clientId);

        /// <summary>
        /// A DELETE that carries the attendee as a serialized request body rather than in the URL.
        /// </summary>
        [Delete("/expensemanagementmobile/api/v1.4/attendees?clientid={clientId}")]
        Task<HttpResponseMessage> RemoveAttendee(int clientId, [Body] Attendee attendee);

        [Post("/expensemanagementmobile/api/v1.4/attendees?clientid={clientId}&attendee={attendee}")]
        Task<HttpResponseMessage> AddAttendee(int clientId, [Body] Attendee attendee);

        #endregion Attendee

        #region MileageExpense

        /// <summary>
        /// The mileage model is form URL-encoded; GetRouteDetails reads one mileage record back by
        /// its mileageExpenseDataId.
        /// </summary>
        [Post("/expensemanagementmobile/api/v1.4/mileageexpensedata?clientid={clientId}")]
        Task<HttpResponseMessage> SaveMileageItem(int clientId, [Body(BodySerializationMethod.UrlEncoded)] MileageExpense requestmodel);

        [Get("/expensemanagementmobile/api/v1.4/mileagerates?clientid={clientId}")]
        Task<HttpResponseMessage> GetRateDetails(int clientId);

        [Get("/expensemanagementmobile/api/v1.4/mileageexpensedata/{mileageExpenseDataId}?clientid={clientId}")]
        Task<HttpResponseMessage> GetRouteDetails(int clientId, int mileageExpenseDataId);

        #endregion MileageExpense

        /// <summary>
        /// All three arguments fill query placeholders by name, so the C# argument order need not
        /// match their order in the template.
        /// </summary>
        [Get("/expensemanagementmobile/api/v1.4/categories/GetCEIId?categoryId={categoryID}&type={type}&clientid={clientId}")]
        Task<HttpResponseMessage> GetCEID(int clientId, int categoryID, string type);

        #region ExpenseReports
        [Get("/expensemanagementmobile/api/v1.4/reporttasks?clientid={clientId}")]
        Task<HttpResponseMessage> GetReportTasks(int clientId);
        /// <summary>
        /// Takes already-built StringContent rather than a model object, and targets the v1 API
        /// instead of the mobile v1.4 routes.
        /// </summary>
        [Post("/expensemanagementapi/api/v1/ExpenseReports/approve?clientid={clientId}")]
        Task<HttpResponseMessage> ApproveReport(int clientId, StringContent content);

        [Post("/expensemanagementapi/api/v1/ExpenseReports/deny?clientid={clientId}")]
        Task<HttpResponseMessage> DenyReport(int clientId, StringContent content);

        /// <summary>
        /// Same route as CreateExpenseReport; the choice between them only changes which model is
        /// form-encoded.
        /// </summary>
        [Post("/expensemanagementmobile/api/v1.4/Reports/save?clientid={clientId}")]
        Task<HttpResponseMessage> SaveExpenseReport(int clientId, [Body(BodySerializationMethod.UrlEncoded)] ExpenseReport requestmodel);

        /// <summary>
        /// Checks a whole report by reportId; PolicyCheckExpenseItem below checks one expense by
        /// expenseId.
        /// </summary>
        [Get("/expensemanagementmobile/api/v1.4/PolicyCheck/{reportId}?clientid={clientId}")]
        Task<HttpResponseMessage> PolicyCheck(int clientId, int reportId);

        [Get("/expensemanagementmobile/api/v1.4/PolicyCheck/expense/{expenseId}?clientid={clientId}")]
        Task<HttpResponseMessage> PolicyCheckExpenseItem(int clientId, int expenseId);

        /// <summary>
        /// A PUT with no body: reportId in the path and clientid in the query are all that is sent.
        /// </summary>
        [Put("/expensemanagementmobile/api/v1.4/Reports/{reportId}/submit?clientid={clientId}")]
        Task<HttpResponseMessage> SubmitReport(int clientId, int reportId);

        /// <summary>
        /// clientId is absent from this template, so Refit appends it as a query parameter named
        /// clientId rather than the lowercase clientid used elsewhere.
        /// </summary>
        [Put("/expensemanagementmobile/api/v1.4/reports/{reportId}/withdraw")]
        Task<HttpResponseMessage> WithdrawReport(int clientId, int reportId);
        #endregion
        [Delete("/expensemanagementmobile/api/v1.4/Expenses/{expenseId}?clientid={clientId}")]
        Task<HttpResponseMessage> DeleteExpense(int clientId, int expenseId);


        #region policyCheck
        [Get("/expensemanagementmobile/api/v1.4/policystatus/GetExpensePolicy?clientid={clientId}")]
        Task<HttpResponseMessage> GetExpensePolicy(int clientId);
        #endregion

        #region Receipts

        /// <summary>
        /// untagReceipts is always sent as false.
        /// </summary>
        [Post("/expensemanagementmobile/api/v1.4/receiptdata?clientid={clientId}&receiptFilename={receiptName}&expenseId={expenseId}&notes={notes}&untagReceipts=false")]
        Task<HttpResponseMessage> UploadReceiptMetaData(int clientId,string receiptName,int expenseId,string notes);

        /// <summary>
        /// Multipart upload of the image bytes; receiptUploadurl fills a path position and Refit
        /// escapes it, so a value containing '/' is sent as %2F rather than as extra segments.
        /// </summary>
        [Multipart]
        [Post("/expensemanagementmobile/api/v1.4/{receiptUploadurl}?clientid={clientId}")]
        Task<HttpResponseMessage> UploadReceiptBytes(int clientId,string receiptUploadurl,ByteArrayPart image);

        /// <summary>
        /// Takes expenseId before clientId, the reverse of LinkReceipt; all are ints, so swapped
        /// arguments compile yet address the wrong records.
        /// </summary>
        [Put("/expensemanagementmobile/api/v1.4/expenses/{expenseId}/detach?clientid={clientId}&receiptid={receiptId}")]
        Task<HttpResponseMessage> UnLinkReceipt(int expenseId, int clientId, int receiptId);

        /// <summary>
        /// expenseDataUrl is escaped like any substituted path value, so it must be a single
        /// segment.
        /// </summary>
        [Get("/expensemanagementmobile/api/v1.4/receiptdata/{expenseDataUrl}?clientid={clientId}")]
        Task<HttpResponseMessage> GetMatchReceipts(int clientId, string expenseDataUrl);

        [Put("/expensemanagementmobile/api/v1.4/expenses/{expenseId}/attach?clientid={clientId}&receiptid={receiptId}")]
        Task<HttpResponseMessage> LinkReceipt(int clientId, int expenseId, int receiptId);

        /// <summary>
        /// No placeholders, so Refit sends clientId as a query parameter named clientId.
        /// </summary>
        [Get("/expensemanagementmobile/api/v1.4/receiptdata")]
        Task<HttpResponseMessage> GetReceipts(int clientId);

        /// <summary>
        /// Only id is in the path; clientId is appended as a query parameter.
        /// </summary>
        [Delete("/expensemanagementmobile/api/v1.4/receiptimages/{id}")]
        Task<HttpResponseMessage> DeleteReceipt(int clientId, int id);

        /// <summary>
        /// ReceiptId is a string here, unlike the int receipt ids of the v1.4 calls.
        /// </summary>
        [Delete("/expensemanagementapi/api/v1/receipts/{ReceiptId}?clientid={clientId}")]
        Task<HttpResponseMessage> RemoveReceipt(int clientId, string ReceiptId);

        #endregion

        [Get("/expensemanagementmobile/api/v1.4/UnattachedExpenses?clientid={clientId}")]
        Task<HttpResponseMessage> GetUnattachedExpenseItems(int clientId);

        /// <summary>
        /// expenseId is a string placed between literal brackets: for expenseId "42" the query
        /// reads expenseIds=[ 42 ]. reportId and clientId are bound by name despite the argument
        /// order.
        /// </summary>
        [Put("/expensemanagementmobile/api/v1.4/Reports/{reportId}/addto?expenseIds=[ {expenseId} ]&clientid={clientId}")]
        Task<HttpResponseMessage> MoveExpeseItem(int reportId, string expenseId, int clientId);

        /// <summary>
        /// Same endpoint and query as GetUnattachedExpenseItems.
        /// </summary>
        [Get("/expensemanagementmobile/api/v1.4/UnattachedExpenses?clientid={clientId}")]
        Task<HttpResponseMessage> GetUnattachedExpenses(int clientId);

        [Get("/expensemanagementmobile/api/v1.4/user/GetExpenseUser?clientid={clientId}")]
        Task<HttpResponseMessage> GetExpenseUserDetails(int clientId);

        [Get("/expensemanagementmobile/api/v1.4/receiptdata/token?clientid={clientId}")]
        Task<HttpResponseMessage> GetReceiptToken(int clientId);

        #region Export Light

        /// <summary>
        /// POST overload taking caller-built multipart form content; the GET overload below sends
        /// the image location, container, receipt and owner as query values instead.
        /// </summary>
        [Post("/expensemanagementapi/api/v1/Ocr/results")]
        Task<HttpResponseMessage> GetOCRDetails(MultipartFormDataContent content);

        [Get("/expensemanagementapi/api/v1/Ocr/results?imageurl={ImageUrl}&containername={ContainerName}&receiptid={ReceiptId}&receiptowneruserid={ReceiptOwnerUserId}")]
        Task<HttpResponseMessage> GetOCRDetails(string ImageUrl, string ContainerName, string ReceiptId,
            string ReceiptOwnerUserId);

        /// <summary>
        /// Both filters are optional and default to null; clientId sits in the path rather than the
        /// query.
        /// </summary>
        [Get("/expensemanagementapi/api/v1/Departments/{clientId}/search?search={searchText}&defaultDepartmentId={defaultDeptId}")]
        Task<HttpResponseMessage> GetDepartments(int clientId, string searchText = null, long? defaultDeptId = null);


        [Get("/expensemanagementapi/api/v1/Companies/{clientId}/profile")]
        Task<HttpResponseMessage> GetCompanySettings(int clientId);

        [Post("/expensemanagementapi/api/v1/Receipts")]
        Task<HttpResponseMessage> UploadReceipts(MultipartFormDataContent content);

        /// <summary>
        /// PATCH with no body: the new name travels only in the query string.
        /// </summary>
        [Patch("/expensemanagementapi/api/v1/receipts/{receiptId}/rename?receiptName={receiptName}")]
        Task<HttpResponseMessage> EditReceipt(string receiptId,
          string receiptName);

        #endregion Export Light
    }
}
