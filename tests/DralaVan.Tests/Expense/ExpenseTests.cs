using ApiServer;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Config;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace DralaVan.Tests.Expense
{
    public class ExpenseTests
    {
        /// <summary>
        /// The signed-in state the login leaves (its first client and permissions), from the
        /// stand-in server's sign-in answer (the login screen's module is not built yet), then
        /// the expense dashboard as the Home tile opens it.
        /// </summary>
        private static Host.Phone OpenExpenses()
        {
            var phone = TestApp.Phone;
            var auth = JsonConvert.DeserializeObject<AuthResult>(File.ReadAllText(Path.Combine(ApiServerHost.DefaultDataFolder, "POST/mobileinfrastructureservice/api/v2_2/Authenticate.json")));
            var appUtil = phone.Services.GetRequiredService<IAppUtil>();
            appUtil.Credentials = auth.Access_Credentials;
            appUtil.IsValidSession = true;
            appUtil.SelectedClient = auth.ClientPrivileges[0].Client;
            appUtil.AuthorizedAccess = auth.ClientPrivileges[0].AuthorizedAccess;
            phone.Run("goto //Home");
            TestApp.Server.ClearRequests();
            phone.Run("goto Expense");
            return phone;
        }

        private static T Vm<T>(Host.Phone phone) => phone.RunOnUi(() => (T)phone.CurrentPage.BindingContext);

        private static RecordedRequest Request(string method, string pathEnd) =>
            TestApp.Server.Requests.LastOrDefault(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Runs the steps with the gateway pointed at a second stand-in whose own files (path under
        /// its data folder, text) answer before the sample data.
        /// </summary>
        private static void WithAnswers(Action<RunningApiServer> steps, params (string file, string text)[] files)
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            foreach (var (file, text) in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
                File.WriteAllText(Path.Combine(folder, file), text);
            }
            using var server = ApiServerHost.Start(0, null, folder, ApiServerHost.DefaultDataFolder);
            var config = TestApp.Phone.Services.GetRequiredService<IAppConfiguration>();
            var apimUrl = config.ApimUrl;
            config.ApimUrl = server.BaseUrl;
            try { steps(server); }
            finally { config.ApimUrl = apimUrl; }
        }

        [Fact]
        public void Dashboard_ShowsTheMenuTheServerGives()
        {
            var phone = OpenExpenses();
            var screen = phone.Run("show");

            Assert.StartsWith("== Expense ", screen);
            foreach (var entry in new[] { "Approver tasks", "Expense reports", "Unattached expenses", "My receipts", "[button] Add receipt" })
                Assert.Contains(entry, screen);
            Assert.Equal("clientid=1001", Request("GET", "/v1.4/dashboard").Query.TrimStart('?'));
        }

        [Fact]
        public void Dashboard_OffersApproverTasksOnlyToApprovers()
        {
            var phone = TestApp.Phone;
            var access = phone.Services.GetRequiredService<IAppUtil>();
            OpenExpenses();
            var approver = phone.Run("show");
            var granted = access.AuthorizedAccess;
            access.AuthorizedAccess = new AuthorizedAccess();
            phone.Run("back");
            phone.Run("goto Expense");
            var employee = phone.Run("show");
            access.AuthorizedAccess = granted;

            Assert.Contains("Approver tasks", approver);
            Assert.DoesNotContain("Approver tasks", employee);
            Assert.Contains("Expense reports", employee);
        }

        [Fact]
        public void Reports_AreSortedIntoTabs_AndADraftIsSubmitted()
        {
            var phone = OpenExpenses();
            phone.Run("tap Expense reports");
            var drafts = phone.Run("show");
            phone.Run("tap Submitted");
            var submitted = phone.Run("show");
            phone.Run("tap Approved");
            var approved = phone.Run("show");

            Assert.Contains("Client visit Chicago", drafts);
            Assert.DoesNotContain("Office supplies", drafts);
            Assert.Contains("Office supplies", submitted);
            Assert.Contains("Training November", approved);

            phone.Run("tap Drafts");
            phone.Run("tap Client visit Chicago");
            var detail = phone.Run("show");
            Assert.Contains("Hotel Chicago", detail);
            Assert.Contains("$412.50", detail);
            // Each expense's category, looked up by its id.
            Assert.Contains("[link] Hotel Chicago\n[link] Lodging", detail.Replace("\r", ""));

            phone.Run("tap Submit");
            Assert.NotNull(Request("PUT", "/Reports/301/submit"));
            Assert.Contains("[toast] Your report has been submitted.", phone.Run("show"));
            Assert.Equal("ExpenseReports", phone.CurrentPage.GetType().Name);
        }

        /// <summary>
        /// The sample reports answer, with the reports of one status given another.
        /// </summary>
        private static (string file, string text) ReportsWithStatus(string status, string newStatus)
        {
            const string reports = "GET/expensemanagementmobile/api/v1.4/reports.json";
            return (reports, File.ReadAllText(Path.Combine(ApiServerHost.DefaultDataFolder, reports)).Replace($"\"status\":\"{status}\"", $"\"status\":\"{newStatus}\""));
        }

        [Fact]
        public void Reports_OnReturn_ListOnlyWhatTheServerNowHolds()
        {
            var phone = OpenExpenses();
            phone.Run("tap Expense reports");
            phone.Run("tap Client visit Chicago");
            // Meanwhile the draft was submitted: the server holds no draft any more.
            WithAnswers(_ =>
            {
                phone.Run("back");
                Assert.DoesNotContain("Client visit Chicago", phone.Run("show"));
                phone.Run("tap Submitted");
                Assert.Contains("Client visit Chicago", phone.Run("show"));
            }, ReportsWithStatus("draft", "submitted"));
        }

        [Fact]
        public void Reports_AFullyReviewedOneIsListedAsSubmitted() => WithAnswers(_ =>
        {
            var phone = OpenExpenses();
            phone.Run("tap Expense reports");
            phone.Run("tap Submitted");
            Assert.Contains("Office supplies", phone.Run("show"));
        }, ReportsWithStatus("submitted", "fullyReviewed"));

        [Fact]
        public void CreateReport_NeedsAName_ThenSavesIt()
        {
            var phone = OpenExpenses();
            phone.Run("tap Create report");
            // The page title and its button both read "Create expense report": the button's command is run.
            var vm = Vm<CreateReportViewModel>(phone);

            phone.RunOnUi(() => { vm.CreateExpenseCommand.Execute(null); return 0; });
            phone.Settle();
            Assert.Contains("Report name is required", phone.Run("show"));
            Assert.Null(Request("POST", "/Reports/save"));

            phone.Run("type Enter name Team offsite");
            phone.RunOnUi(() => { vm.CreateExpenseCommand.Execute(null); return 0; });
            phone.Settle();

            var save = Request("POST", "/Reports/save");
            Assert.Contains("Title=Team+offsite", save.Body);
            Assert.Contains("DepartmentUid=501", save.Body);
            Assert.Equal("ExpenseDetailReport", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void CreateReport_WithoutDepartments_IsSaved()
        {
            WithAnswers(server =>
            {
                var phone = OpenExpenses();
                phone.Run("tap Create report");
                var vm = Vm<CreateReportViewModel>(phone);
                phone.Run("type Enter name Team offsite");
                phone.RunOnUi(() => { vm.CreateExpenseCommand.Execute(null); return 0; });
                phone.Settle();

                Assert.Contains(server.Requests, r => r.Method == "POST" && r.Path.EndsWith("/Reports/save") && r.Body.Contains("Title=Team+offsite"));
                Assert.Equal("ExpenseDetailReport", phone.CurrentPage.GetType().Name);
            }, ("GET/expensemanagementapi/api/v1/Departments/_/search.json", "[]"));
        }

        [Fact]
        public void AddExpense_NeedsACategory_ThenSavesIntoTheReport()
        {
            var phone = OpenExpenses();
            phone.Run("tap Expense reports");
            phone.Run("tap Client visit Chicago");
            phone.Run("tap Add expense");
            phone.Run("type Amount 25.40");
            phone.Run("type Enter vendor name Cafe Nero");
            phone.Run("tap Save expense");
            Assert.Contains("Select a category", phone.Run("show"));
            Assert.Null(Request("POST", "/Expenses/Save"));

            Assert.Equal("", phone.Run("pick Category Meals"));
            Assert.DoesNotContain("Select a category", phone.Run("show"));
            phone.Run("tap Save expense");

            var save = Request("POST", "/Expenses/Save");
            Assert.Contains("Price=25.4", save.Body);
            Assert.Contains("Category_CategoryID=12", save.Body);
            Assert.Contains("ExpenseReport_ExpenseReportId=301", save.Body);
            Assert.Equal("ExpenseDetailReport", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void AddExpense_TakesARecentVendor_AndSavesTheChosenAttendees()
        {
            var phone = OpenExpenses();
            phone.Run("goto AddExpenseItem");
            phone.Run("tap Search vendor name");
            phone.Run("tap Hilton Chicago");
            Assert.Equal("Hilton Chicago", Vm<AddExpenseItemViewModel>(phone).Vendor.Value);

            phone.Run("tap Attendees");
            phone.Run("tap Add");
            phone.Run("tap Sam Worker");
            phone.Run("tap Add");
            phone.Run("tap Add new attendee");
            phone.Run("type Enter name Robin Guest");
            phone.Run("tap Add new attendee");

            var screen = phone.Run("show");
            Assert.Contains("Sam Worker", screen);
            Assert.Contains("Robin Guest", screen);
            Assert.Equal("Attendees", phone.CurrentPage.GetType().Name);

            phone.Run("back");
            phone.Run("type Amount 18");
            phone.Run("pick Category Meals");
            phone.Run("tap Save expense");
            var attendees = Uri.UnescapeDataString(Request("POST", "/Expenses/Save").Body.Replace('+', ' '));
            Assert.Contains("CategoryExtraInfoStr=[{\"Name\":\"Sam Worker\"", attendees);
            Assert.Contains("{\"Name\":\"Robin Guest\"", attendees);
        }

        [Fact]
        public void VendorSearch_FiltersTheRecentVendors_AndAddsANewOne()
        {
            var phone = OpenExpenses();
            phone.Run("goto AddExpenseItem");
            phone.Run("tap Search vendor name");
            phone.Run("type Enter vendor name hilton");
            var found = phone.Run("show");
            Assert.Contains("[link] Hilton Chicago", found);
            Assert.DoesNotContain("Cafe Nero", found);

            phone.Run("type Enter vendor name Bagel Barn");
            Assert.DoesNotContain("Hilton Chicago", phone.Run("show"));
            phone.Run("tap Add Bagel Barn");

            Assert.Equal("clientid=1001&vendor=Bagel%20Barn", Request("POST", "/recentvendors").Query.TrimStart('?'));
        }

        [Fact]
        public void MyReceipt_MadeIntoAnExpense_IsAttachedToIt()
        {
            var phone = OpenExpenses();
            phone.Run("tap My receipts");
            // receipt-hotel.jpg's menu (its kabob icon)
            phone.Run("tap svgkabob #1");
            phone.Run("tap Create expense item");
            phone.Run("type Amount 189.20");
            phone.Run("type Enter vendor name Hilton Chicago");
            phone.Run("pick Category Lodging");
            phone.Run("tap Save expense");

            Assert.Contains("Price=189.2", Request("POST", "/Expenses/Save").Body);
            // the save answers the new expense's id (421)
            var attach = Request("PUT", "/attach");
            Assert.Equal("/expensemanagementmobile/api/v1.4/expenses/421/attach", attach.Path);
            Assert.Contains("receiptid=501", attach.Query);
            Assert.Equal("MyReceipts", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void ReportExpense_IsEditedInTheExpenseForm()
        {
            var phone = OpenExpenses();
            phone.Run("tap Expense reports");
            phone.Run("tap Client visit Chicago");
            // the menu of the second expense, Client dinner (its kabob icon)
            Assert.Equal("", phone.Run("tap svgReceiptAvilable #2"));
            phone.Run("tap Edit");
            var form = phone.Run("show");
            Assert.Contains("[entry] Amount: 92.5", form);
            Assert.Contains("[picker] Category: Meals", form);

            phone.Run("type Amount 0");
            phone.Run("tap Save expense");
            Assert.Contains("Re-enter amount", phone.Run("show"));
            phone.Run("type Amount 99.50");
            Assert.DoesNotContain("Re-enter amount", phone.Run("show"));
            phone.Run("tap Save expense");

            var save = Request("POST", "/Expenses/Save").Body;
            Assert.Contains("ExpenseItemID=402", save);
            Assert.Contains("Price=99.5", save);
            Assert.Equal("ExpenseDetailReport", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void ItemizedExpense_ListsItsItems_AndAnItemIsSaved()
        {
            var phone = OpenExpenses();
            phone.Run("tap Expense reports");
            phone.Run("tap Client visit Chicago");
            phone.Run("tap Team lunch");
            phone.Run("tap Itemized expense");
            var items = phone.Run("show");
            Assert.Contains("14", items);
            // an item's category heads its row
            Assert.Contains("Meals\n12/03/2026\n14", items.Replace("\r", ""));

            phone.Run("tap 14");
            phone.Run("tap Save");
            Assert.Contains("ExpenseItemID=404", Request("POST", "/Expenses/Save").Body);
        }

        [Fact]
        public void Approver_DenyNeedsAComment_ThenSendsIt()
        {
            var phone = OpenExpenses();
            phone.Run("tap Approver tasks");
            phone.Run("tap Sales trip Denver");
            Assert.Contains("Hotel Chicago", phone.Run("show"));

            var detail = Vm<ApproverExpenseDetailViewModel>(phone);
            phone.RunOnUi(() => { detail.DenyTapped.Execute(null); return 0; });
            phone.Settle();
            Assert.Equal("ApproverReport", phone.CurrentPage.GetType().Name);

            // The page title and its confirm button both read "Deny": the button's command is run.
            var confirm = Vm<ApproverReportViewModel>(phone);
            phone.RunOnUi(() => { confirm.ConfirmationCommand.Execute(null); return 0; });
            phone.Settle();
            Assert.Contains("A comment is required to deny this report.", phone.Run("show"));
            Assert.Null(Request("POST", "/ExpenseReports/deny"));

            phone.Run("type Enter comments Not a customer visit");
            phone.RunOnUi(() => { confirm.ConfirmationCommand.Execute(null); return 0; });
            phone.Settle();
            var deny = Request("POST", "/ExpenseReports/deny");
            Assert.Contains("\"reportIds\":[311]", deny.Body);
            Assert.Contains("Not a customer visit", deny.Body);
        }

        [Fact]
        public void AddReceipt_UploadsThePickedFile()
        {
            var phone = OpenExpenses();
            // My receipts' own button (the camera test takes the Expense page's)
            phone.Run("tap My receipts");
            phone.Run("tap Add a receipt");
            phone.Run("tap Upload file");
            Assert.Contains("New receipt", phone.Run("show"));

            phone.Run("tap Save receipt");

            var upload = Request("POST", "/expensemanagementapi/api/v1/Receipts");
            Assert.Contains("Content-Type: image/jpg", upload.Body);
            Assert.Contains("PNG", upload.Body);
            Assert.Contains("[toast] The receipt has been saved.", phone.Run("show"));
            Assert.Equal("MyReceipts", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void AddReceipt_FromTheCamera_IsPreviewedThenSaved()
        {
            var phone = OpenExpenses();
            phone.Run("tap Add receipt");
            phone.Run("tap Camera");
            Assert.Contains("Retake photo", phone.Run("show"));

            phone.Run("tap Save receipt");

            Assert.Contains("PNG", Request("POST", "/expensemanagementapi/api/v1/Receipts").Body);
            Assert.Contains("[toast] The receipts have been saved.", phone.Run("show"));
            Assert.Equal("MyReceipts", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void AddReceipt_ThatTheServerRefuses_IsNotReportedSaved()
        {
            WithAnswers(_ =>
            {
                var phone = OpenExpenses();
                phone.Run("tap Add receipt");
                phone.Run("tap Camera");
                phone.Run("tap Save receipt");
                var preview = phone.Run("show");
                Assert.Contains("[toast] error: Upload failed", preview);
                Assert.DoesNotContain("saved", preview);
                Assert.Equal("ReceiptPreview", phone.CurrentPage.GetType().Name);

                phone.Run("back");
                phone.Run("tap My receipts");
                phone.Run("tap Add a receipt");
                phone.Run("tap Upload file");
                phone.Run("tap Save receipt");
                var popup = phone.Run("show");
                Assert.Contains("[toast] error: Upload failed", popup);
                Assert.DoesNotContain("saved", popup);
                Assert.Contains("New receipt", popup);
                phone.Run("tap Cancel");
            }, ("POST/expensemanagementapi/api/v1/Receipts.json", "{}"), ("POST/expensemanagementapi/api/v1/Receipts.status", "500"));
        }

        [Fact]
        public void AddReceipt_ThatCannotReachTheServer_IsNotReportedSaved()
        {
            var phone = OpenExpenses();
            phone.Run("tap Add receipt");
            phone.Run("tap Camera");
            var config = phone.Services.GetRequiredService<IAppConfiguration>();
            var apimUrl = config.ApimUrl;
            // Nothing listens there: the upload fails without an answer.
            config.ApimUrl = "http://127.0.0.1:1";
            try
            {
                phone.Run("tap Save receipt");
                var preview = phone.Run("show");
                Assert.Contains("[toast] error: Upload failed", preview);
                Assert.DoesNotContain("saved", preview);
                Assert.Equal("ReceiptPreview", phone.CurrentPage.GetType().Name);
            }
            finally { config.ApimUrl = apimUrl; }
        }

        [Fact]
        public void MyReceipt_IsAttachedToTheChosenUnattachedExpense()
        {
            var phone = OpenExpenses();
            phone.Run("tap My receipts");
            var receipts = Vm<MyReceiptsViewModel>(phone);
            // the receipt's menu (its kabob icon)
            phone.RunOnUi(() => { receipts.ViewEditReceiptCommand.Execute(receipts.Receipts.First(r => r.Name == "receipt-hotel.jpg")); return 0; });
            phone.Run("tap Attach to existing expense item");
            phone.Run("tap Taxi to airport");

            var attach = Request("PUT", "/attach");
            Assert.Equal("/expensemanagementmobile/api/v1.4/expenses/411/attach", attach.Path);
            Assert.Contains("receiptid=501", attach.Query);
            Assert.Equal("MyReceipts", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void MyReceipt_WithoutAnOriginalName_Opens()
        {
            WithAnswers(_ =>
            {
                var phone = OpenExpenses();
                phone.Run("tap My receipts");
                var errors = phone.Ui.Errors.Count;
                phone.Run("tap 12/05/26");

                Assert.Equal("ExpenseReceipt", phone.CurrentPage.GetType().Name);
                Assert.Contains("12/05/26", phone.Run("show"));
                Assert.Equal(errors, phone.Ui.Errors.Count);
            }, ("GET/expensemanagementmobile/api/v1.4/receiptdata.json",
                "[{\"receiptImageId\":503,\"name\":\"scan-0412.jpg\",\"owner_UserId\":\"7001\",\"original\":\"http://127.0.0.1:5080/receipts/receipt-hotel.jpg\",\"receiptDate\":\"12/05/26\"}]"));
        }

        [Fact]
        public void Mileage_AddressLookupIsAnsweredAndTheTripSaved()
        {
            var phone = OpenExpenses();
            phone.Run("goto ExpenseMileageEntry");
            phone.Run("tap Start location");
            phone.Run("type Enter location O'Hare");
            Assert.StartsWith("input=o%27hare&location=0,0&key=stand-in-maps-key", Request("GET", "/maps/api/place/autocomplete/json").Query.TrimStart('?'));
            phone.Run("tap 10000 W O'Hare Ave");
            phone.Run("type Distance 12");
            phone.Run("tap Save");

            var save = Request("POST", "/mileageexpensedata");
            Assert.Contains("StartLocation=10000+W+O%27Hare+Ave%2C+Chicago%2C+IL%2C+USA", save.Body);
            Assert.Contains("Distance=12", save.Body);
            Assert.Equal("Expense", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void ReportExpense_IsMovedIntoTheChosenDraftReport()
        {
            var phone = OpenExpenses();
            phone.Run("tap Expense reports");
            phone.Run("tap Client visit Chicago");
            phone.Run("tap Client dinner");
            Assert.Contains("Meals", phone.Run("show"));
            phone.Run("tap Move expense");
            Assert.Equal("MoveExpense", phone.CurrentPage.GetType().Name);

            phone.Run("tap Client visit Chicago");

            var move = Request("PUT", "/addto");
            Assert.Equal("/expensemanagementmobile/api/v1.4/Reports/301/addto", move.Path);
            Assert.Contains("402", Uri.UnescapeDataString(move.Query));
            Assert.Equal("ExpenseDetailReport", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void MyReceipts_AndUnattachedExpenses_ListWhatTheServerHolds()
        {
            var phone = OpenExpenses();
            phone.Run("tap My receipts");
            var receipts = phone.Run("show");
            // a receipt opens with its name and date (the Attach/Cancel pair is only for one chosen from an expense)
            phone.Run("tap receipt-hotel.jpg");
            var receipt = phone.Run("show");
            Assert.Contains("receipt-hotel.jpg\n12/01/26", receipt.Replace("\r", ""));
            Assert.DoesNotContain("[button] Attach", receipt);
            phone.Run("back");
            phone.Run("back");
            phone.Run("tap Unattached expenses");
            var expenses = phone.Run("show");

            Assert.Contains("receipt-hotel.jpg", receipts);
            Assert.Contains("invoice-course.pdf", receipts);
            Assert.Contains("Taxi to airport", expenses);
            Assert.Contains("12/09/2026", expenses);
        }
    }
}
