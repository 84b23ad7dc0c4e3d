using ApiServer;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Modules.TimeOff.Views;
using DralaVan.Shared.Config;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.TimeOff
{
    public class TimeOffTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public TimeOffTests()
        {
            // The state sign-in leaves: session, credentials, the employee's client.
            var appUtil = _phone.Services.GetRequiredService<IAppUtil>();
            var client = new ClientModel { ClientId = 1001, CompanyId = 100, ClientName = "Demo Client", EmployeeUid = 7001 };
            appUtil.Credentials = new AccessCredentials { AccessToken = "token" };
            appUtil.IsValidSession = true;
            appUtil.SelectedClient = client;
            appUtil.AuthResult = new AuthResult { AllClients = new() { client }, ActiveClients = new() { client } };
            appUtil.ManageTimeOffRequests = new();
            appUtil.HasAccruals = appUtil.HasAccrualsLoaded = false;
            _phone.Run("goto //Login");
            TestApp.Server.ClearRequests();
        }

        // The answers a test lays over the sample data (beside this file).
        private static string DataFolder(string name, [System.Runtime.CompilerServices.CallerFilePath] string file = null) =>
            Path.Combine(Path.GetDirectoryName(file), "data", name);

        // Opens the time off screen and waits for its balances and requests (loaded off the UI thread).
        private TimeOffViewModel OpenTimeOff()
        {
            _phone.Run("goto TimeOff");
            var vm = (TimeOffViewModel)_phone.CurrentPage.BindingContext;
            for (var i = 0; i < 100 && (vm.Benefits == null || vm.TimeOffRequests == null); i++)
                Thread.Sleep(100);
            _phone.Settle();
            return vm;
        }

        // The screen once it shows the text (details load off the UI thread), or as it is after 10 s.
        private string ShowWhen(string text)
        {
            var screen = _phone.Run("show");
            for (var i = 0; i < 100 && !screen.Contains(text); i++)
            {
                Thread.Sleep(100);
                screen = _phone.Run("show");
            }
            return screen;
        }

        private RecordedRequest Sent(string method, string pathEnd) =>
            TestApp.Server.Requests.LastOrDefault(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void TimeOff_ListsBalancesAndRequests()
        {
            var vm = OpenTimeOff();

            Assert.Equal(new[] { "Vacation", "Sick" }, vm.Benefits.Select(b => b.BenefitDescription));
            Assert.Equal(2, vm.TimeOffRequestsCount);
            Assert.Contains("Pending Approval", ShowWhen("Pending Approval"));
        }

        [Fact]
        public void RequestTimeOff_SendsTheRequest()
        {
            OpenTimeOff();
            _phone.Run("tap Request Time Off");
            _phone.Run("type Add a note (optional) Family trip");
            _phone.Run("tap Request Time Off");

            var sent = Sent("POST", "/mobiletimeservice/api/v3/absencemanagement/timeOffRequests");
            Assert.NotNull(Sent("POST", "/RuleValidation"));
            Assert.NotNull(sent);
            Assert.Contains("\"benefitCode\":\"VAC\"", sent.Body);
            Assert.Contains("\"comment\":\"Family trip\"", sent.Body);
            Assert.Contains("\"hours\":8", sent.Body);
            Assert.Contains("Time off request submitted", _phone.Toasts);
            Assert.Equal(nameof(Modules.TimeOff.Views.TimeOff), _phone.CurrentPage.GetType().Name);
        }

        // Runs the steps against a stand-in server that answers from the named folder first.
        private void WithAnswers(string folder, Action<RunningApiServer> steps)
        {
            using var server = ApiServerHost.Start(0, null, DataFolder(folder), ApiServerHost.DefaultDataFolder);
            var config = _phone.Services.GetRequiredService<IAppConfiguration>();
            var (baseUrl, apimUrl) = (config.BaseUrl, config.ApimUrl);
            config.BaseUrl = config.ApimUrl = server.BaseUrl;
            try
            {
                steps(server);
            }
            finally
            {
                (config.BaseUrl, config.ApimUrl) = (baseUrl, apimUrl);
            }
        }

        [Fact]
        public void RequestTimeOff_RuleErrorKeepsTheRequest() => WithAnswers("RuleError", server =>
        {
            OpenTimeOff();
            _phone.Run("tap Request Time Off");
            _phone.Run("tap Request Time Off");

            Assert.Contains("Vacation must be requested 14 days in advance.", ShowWhen("Vacation must be requested 14 days in advance."));
            Assert.DoesNotContain(server.Requests, r => r.Method == "POST" && r.Path.EndsWith("/timeOffRequests"));
            _phone.Run("back");
        });

        [Fact]
        public void TimeOffDetail_CancelOfAnApprovedRequest() => WithAnswers("Approved", server =>
        {
            OpenTimeOff();
            _phone.Run("tap Pending Approval");
            Assert.Contains("Enjoy", ShowWhen("Enjoy"));

            _phone.Run("tap Cancel request");
            _phone.Run("tap Yes, cancel");

            var sent = server.Requests.LastOrDefault(r => r.Method == "PATCH" && r.Path.EndsWith("/cancelapprovedtimeoffrequest"));
            Assert.NotNull(sent);
            Assert.Contains("\"status\":\"Canceled\"", sent.Body);
            Assert.Contains("Time off request canceled", _phone.Toasts);
        });

        [Fact]
        public void TimeOffDetail_DeleteSendsTheDelete()
        {
            OpenTimeOff();
            _phone.Run("tap Pending Approval");
            Assert.Contains("Family visit", ShowWhen("Family visit"));

            _phone.Run("tap Delete");
            _phone.Run("tap Delete");

            Assert.NotNull(Sent("DELETE", "/employees/7001/timeOffRequests/3f2c1a10-0000-4000-8000-000000000001"));
            Assert.Contains("Time off request deleted", _phone.Toasts);
        }

        [Fact]
        public void TimeOffDetail_EditSendsTheUpdate()
        {
            OpenTimeOff();
            _phone.Run("tap Pending Approval");
            ShowWhen("Resubmit");
            _phone.Run("tap Resubmit");
            Assert.Contains("Dec 29", ShowWhen("Dec 29"));
            _phone.Run("tap Request Time Off");

            var sent = Sent("PUT", "/timeOffRequests/update");
            Assert.NotNull(sent);
            Assert.Contains("3f2c1a10-0000-4000-8000-000000000001", sent.Body);
            Assert.Contains("Time off request updated", _phone.Toasts);
        }

        [Fact]
        public void AddEditTimeOffTod_SendsTheDaysRequest()
        {
            OpenTimeOff();
            _phone.Run("goto AddEditTimeOffTod");
            _phone.Run("type txtTotalHours 6");
            _phone.Run("pick pkrBenefit SICK");
            Assert.Equal(16 - 6, ((AddEditTimeOffTodViewModel)_phone.CurrentPage.BindingContext).NewBalance);
            _phone.Run("tap Request Time Off");

            var sent = Sent("POST", "/mobiletimeservice/api/v2/absencemanagement/timeOffRequests");
            Assert.NotNull(sent);
            Assert.Contains("\"hours\":6", sent.Body);
        }

        [Fact]
        public void AddEditTimeOffTod_NoHoursShowsTheMessage()
        {
            OpenTimeOff();
            _phone.Run("goto AddEditTimeOffTod");
            _phone.Run("type txtTotalHours 0");
            _phone.Run("tap Request Time Off");

            Assert.Contains("Please enter the hours of your request.", ShowWhen("Please enter the hours of your request."));
            Assert.Null(Sent("POST", "/mobiletimeservice/api/v2/absencemanagement/timeOffRequests"));
            _phone.Run("back");
        }

        [Fact]
        public void ManageTimeOff_ApproveSendsTheStatus()
        {
            var vm = _phone.RunOnUi(() => (ManageTimeOffViewModel)new ManageTimeOff().BindingContext);
            _phone.Ui.Run(async () => { await vm.InitializeData(); return true; }, TimeSpan.FromSeconds(20));
            Assert.Equal(new[] { "Sam Worker" }, vm.TimeOffRequests.Select(r => r.EmployeeName));

            _phone.RunOnUi(() => { vm.ShowDetailsCommand.Execute(vm.TimeOffRequests[0]); return 0; });
            _phone.Settle();
            Assert.Contains("Holiday trip", ShowWhen("Holiday trip"));
            _phone.Run("tap Approved");
            _phone.Run("tap OK");

            var sent = Sent("PATCH", "/updatemanagetimeoffrequeststatus");
            Assert.NotNull(sent);
            Assert.Contains("\"status\":\"Approved\"", sent.Body);
            Assert.Contains("7a0e4b20-0000-4000-8000-000000000001", sent.Body);
        }

        [Fact]
        public void ManageTimeOff_SortWithMorePagesShowsTheFirstPageOnce() => WithAnswers("FullPage", server =>
        {
            _phone.Services.GetRequiredService<IAppUtil>().HasAccruals = true;
            var vm = _phone.RunOnUi(() => (ManageTimeOffViewModel)new ManageTimeOff().BindingContext);
            _phone.Ui.Run(async () => { await vm.InitializeData(); return true; }, TimeSpan.FromSeconds(20));
            Thread.Sleep(500);
            _phone.Settle();
            var shown = vm.TimeOffRequests;
            Assert.Equal(20, shown.Count);

            _phone.RunOnUi(() => vm.SelectedSortOption = "Newest");
            for (var i = 0; i < 100 && vm.TimeOffRequests == shown; i++)
                Thread.Sleep(100);
            _phone.Settle();

            Assert.Equal(20, vm.TimeOffRequests.Count);
        });

        [Fact]
        public void ManageTimeOff_ApproveThenDenyRemovesEachDecidedRequest()
        {
            // The schedule's service clients are made once, on first use, with the server of the
            // moment: made before this sign-in, they keep the sample server for the later tests.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DralaVan.Shared.Managers.ScheduleManager).TypeHandle);
            WithAnswers("TwoPending", ApproveThenDeny);
        }

        private void ApproveThenDeny(RunningApiServer server)
        {
            _phone.Run("type User name demo");
            _phone.Run("tap Continue");
            _phone.Run("type Password secret");
            _phone.Run("tap Time Off Requests");
            Assert.Contains("Lee Helper", ShowWhen("Lee Helper"));
            var errors = _phone.Ui.Errors.Count;

            _phone.Run("tap Sam Worker");
            ShowWhen("Holiday trip");
            _phone.Run("tap Approved");
            _phone.Run("tap OK");
            Thread.Sleep(1500);
            var screen = _phone.Run("show");
            Assert.Contains("Lee Helper", screen);
            Assert.DoesNotContain("Sam Worker", screen);

            _phone.Run("tap Lee Helper");
            ShowWhen("Deny");
            _phone.Run("tap Deny");
            _phone.Run("tap OK");
            Thread.Sleep(1500);

            Assert.DoesNotContain("Lee Helper", _phone.Run("show"));
            Assert.Equal(errors, _phone.Ui.Errors.Count);
            var sent = server.Requests.Where(r => r.Method == "PATCH" && r.Path.EndsWith("/updatemanagetimeoffrequeststatus")).Select(r => r.Body).ToList();
            Assert.Equal(2, sent.Count);
            Assert.Contains("\"status\":\"Approved\"", sent[0]);
            Assert.Contains("7a0e4b20-0000-4000-8000-000000000001", sent[0]);
            Assert.Contains("\"status\":\"Denied\"", sent[1]);
            Assert.Contains("7a0e4b20-0000-4000-8000-000000000003", sent[1]);
        }

        /// <summary>Opens the manager's details of a pending request and waits for its Deny button.</summary>
        private void OpenPendingRequestDetail()
        {
            _phone.RunOnUi(() => { Shell.Current.GoToAsync("ManageTimeOffDetail", new Dictionary<string, object>
            {
                { "TimeOffRequest", new DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest { TimeOffRequestId = Guid.NewGuid(), StatusCode = "Pending", FirstName = "Sam" } }
            }); return 0; });
            ShowWhen("Deny");
        }

        [Fact]
        public void ManageTimeOff_DenyWithoutNoteSendsTheDefaultResponse()
        {
            OpenPendingRequestDetail();
            _phone.Run("tap Deny");
            _phone.Run("tap OK");

            Assert.Contains("Your time off request has been denied.", Sent("PATCH", "/updatemanagetimeoffrequeststatus")?.Body);
        }

        [Fact]
        public void ManageTimeOffDetail_PullToRefreshLoadsTheDetailsAgainAndStops()
        {
            OpenPendingRequestDetail();
            // The pulled list shows once the first details load has ended.
            TestApp.WaitFor(() => _phone.RunOnUi(() => ((ManageTimeOffDetailViewModel)_phone.CurrentPage.BindingContext).HasManageTimeOffDetailsData));
            TestApp.Server.ClearRequests();

            Assert.Equal("", _phone.Run("refresh"));
            TestApp.WaitFor(() => Sent("POST", "/getmanagetimeOffRequestdetails") != null);
            ShowWhen("Deny");

            Assert.NotNull(Sent("POST", "/getmanagetimeOffRequestdetails"));
            Assert.False(_phone.RunOnUi(() => ((IVisualTreeElement)_phone.CurrentPage).GetVisualTreeDescendants().OfType<RefreshView>().Single().IsRefreshing));
        }
    }
}
