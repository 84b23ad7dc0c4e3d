using System.Collections.ObjectModel;
using ApiServer;
using DralaVan.Modules.TimeSheet.ViewModels;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.TimeSheet
{
    public class TimeSheetTests
    {
        private const string Maintenance = "6f1c2d3e-0000-4000-8000-000000000200";
        private readonly Host.Phone _phone = TestApp.Phone;

        public TimeSheetTests()
        {
            var appUtil = TestApp.SignedIn();
            // What sign-in and the dashboard leave: the user's name and the feature tiles.
            appUtil.UserInfo = new UserInfo { FirstName = "Dana", LastName = "Demo" };
            _phone.Run("goto //MainTabBar/Home");
            _phone.Settle();
            // Set after Home, whose tile load replaces the list.
            appUtil.Features = new ObservableCollection<FeatureDataModel> { new() { AppFeature = AppFeature.TimeSheet } };
        }

        // The page's view model once the condition holds (loads run off the UI thread), or after 10 s.
        private T Wait<T>(Func<T, bool> loaded)
        {
            var vm = (T)_phone.CurrentPage.BindingContext;
            for (var i = 0; i < 100 && !loaded(vm); i++)
                Thread.Sleep(100);
            _phone.Settle();
            return vm;
        }

        private PayPeriodTimeSheetViewModel OpenThisPayPeriod()
        {
            _phone.Run("goto TimeSheetSummary");
            Wait<TimeSheetSummaryViewModel>(vm => vm.HasTimesheetSummaryData);
            _phone.Run("tap This pay period");
            return Wait<PayPeriodTimeSheetViewModel>(vm => vm.HasPayPeriodData && vm.AllocationCount != null);
        }

        private TimeSheetDetailsViewModel OpenDec08()
        {
            OpenThisPayPeriod();
            _phone.Run("tap Dec 08");
            return Wait<TimeSheetDetailsViewModel>(vm => vm.HasDailyData);
        }

        // The answers a test lays over the sample data (beside this file).
        private static string DataFolder(string name, [System.Runtime.CompilerServices.CallerFilePath] string file = null) =>
            Path.Combine(Path.GetDirectoryName(file), "data", name);

        private RecordedRequest Sent(RunningApiServer server, string method, string pathEnd) =>
            server.Requests.LastOrDefault(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void Summary_ShowsThisAndLastPayPeriod()
        {
            _phone.Run("goto TimeSheetSummary");
            var vm = Wait<TimeSheetSummaryViewModel>(vm => vm.HasTimesheetSummaryData);

            Assert.Equal("Dec 07, 2026 - Dec 20, 2026", vm.ThisPayperiodDatesText);
            Assert.Equal("32.50", vm.CurrentPayperiodTotalHours);
            Assert.Equal("Nov 23, 2026 - Dec 06, 2026", vm.LastPayperiodDatesText);
            Assert.Equal("80.00", vm.PreviousPayperiodTotalHours);
        }

        [Fact]
        public void PayPeriod_ListsTheDaysAndApproves()
        {
            var vm = OpenThisPayPeriod();
            Assert.Equal(14, vm.PayPeriodData.TimeCardDays.Count);
            Assert.Equal("36.50", vm.PayPeriodTotal);
            Assert.Equal("1", vm.AllocationCount);

            _phone.Run("tap Approve");
            _phone.Run("tap Yes");
            _phone.Settle();

            var sent = Sent(TestApp.Server, "POST", "/mobiletimeservice/api/v2/time/timecardapproval");
            Assert.Contains("\"startDate\":\"12/07/2026\"", sent.Body);
            Assert.Contains("\"endDate\":\"12/20/2026\"", sent.Body);
            Assert.Contains("Time sheet approved", _phone.Toasts);
            Assert.False(vm.IsTimeSheetApprovalAllowed);
        }

        [Fact]
        public void LastPayPeriod_ShowsItsDaysWithoutApproval()
        {
            _phone.Run("goto TimeSheetSummary");
            Wait<TimeSheetSummaryViewModel>(vm => vm.HasTimesheetSummaryData);
            _phone.Run("tap Last pay period");
            var vm = Wait<PayPeriodTimeSheetViewModel>(vm => vm.HasPayPeriodData && vm.AllocationCount != null);

            Assert.Equal("80.00", vm.PayPeriodTotal);
            Assert.Equal("", vm.ThisPeriodEndsInDays);
            Assert.False(vm.IsTimeSheetApprovalAllowed);
            Assert.DoesNotContain("[button] Approve", _phone.Run("show"));
            Assert.Contains("date=2026-12-06&periodStartDate=2026-11-23&periodEndDate=2026-12-06", Sent(TestApp.Server, "GET", "/timesheetdailydetail").Query);
        }

        [Fact]
        public void PayPeriod_ApprovalRefusedShowsTheError() => WithAnswers("ApprovalRefused", server =>
        {
            var vm = OpenThisPayPeriod();
            _phone.Run("tap Approve");
            _phone.Run("tap Yes");
            _phone.Settle();

            Assert.Contains("[dialog] Time Sheet Approval Error", _phone.Run("show"));
            _phone.Run("tap OK");
            Assert.True(vm.IsTimeSheetApprovalAllowed);
        });

        // Runs the steps against a stand-in server that answers from the named folder first.
        private void WithAnswers(string folder, Action<RunningApiServer> steps)
        {
            using var server = ApiServerHost.Start(0, null, DataFolder(folder), ApiServerHost.DefaultDataFolder);
            var config = _phone.Services.GetRequiredService<IAppConfiguration>();
            var baseUrl = config.BaseUrl;
            config.BaseUrl = server.BaseUrl;
            try
            {
                steps(server);
            }
            finally
            {
                config.BaseUrl = baseUrl;
            }
        }

        [Fact]
        public void PayPeriod_WithoutApprovalListsShowsItsDays() => WithAnswers("NoApprovals", server =>
        {
            var vm = OpenThisPayPeriod();
            Assert.True(vm.HasPayPeriodData);
        });

        [Fact]
        public void Summary_LoadFailureKeepsTheAppRunning() => WithAnswers("SummaryFails", server =>
        {
            var errors = _phone.Ui.Errors.Count;
            _phone.Run("goto TimeSheetSummary");
            for (var i = 0; i < 100 && Sent(server, "GET", "/timesheetsummary") == null; i++)
                Thread.Sleep(100);
            Thread.Sleep(500);
            _phone.Settle();

            Assert.Equal(errors, _phone.Ui.Errors.Count);
        });

        [Fact]
        public void Details_ShowsTheDayAndPostsChangedHours()
        {
            var vm = OpenDec08();
            Assert.Equal(new[] { "Maintenance", "Production" }, vm.DailyAllocations.Select(a => a.DepartmentName));
            Assert.Equal("8.00", vm.TodayHours);
            Assert.Equal("36.50", vm.TotalHours);

            _phone.Run("type BorderGray500 2.5");
            _phone.Run("tap Save");
            _phone.Settle();

            var sent = Sent(TestApp.Server, "POST", "/mobiletimeservice/api/v2/timesheet/allocation/hours");
            Assert.Contains($"\"allocationGroupId\":\"{Maintenance}\"", sent.Body);
            Assert.Contains("\"total\":\"2.5000\"", sent.Body);
            Assert.DoesNotContain("000000000100", sent.Body);
            Assert.Contains("Time sheet updated", _phone.Toasts);
        }

        [Fact]
        public void Details_DeleteAsksInItsTextAndSendsTheAllocationsGroup()
        {
            OpenDec08();
            _phone.Run("tap Delete");
            var dialog = _phone.Run("show");
            Assert.Contains("[dialog] Delete allocation", dialog);
            Assert.Contains("[dialog] 0.00 hours will be deleted.", dialog);
            _phone.Run("tap Yes");
            _phone.Settle();

            var sent = Sent(TestApp.Server, "DELETE", $"/mobiletimeservice/api/v2/timesheet/deleteallocation/{Maintenance}");
            Assert.Equal("startDate=2026-12-07&endDate=2026-12-20", sent.Query.TrimStart('?'));
            Assert.DoesNotContain(_phone.Toasts, t => t.Contains("The allocation was not deleted."));
        }

        [Fact]
        public void AddAllocation_TakesTheLookupsChoice()
        {
            OpenDec08();
            _phone.Run("tap Add Allocation");
            Wait<TimeSheetAddEditAllocationsViewModel>(vm => vm.HasAllocationsData);
            _phone.Run("tap Production");
            _phone.Run("tap 502 - Maintenance");
            _phone.Settle();
            Thread.Sleep(1100); // the screen's tap lock lets a second lookup open a second after the first
            _phone.Run("tap Line Setup");
            _phone.Run("tap Repairs");
            _phone.Settle();
            _phone.Run("tap Create Allocation");
            _phone.Settle();

            var sent = Sent(TestApp.Server, "POST", "/mobiletimeservice/api/v2/timesheet/allocation");
            Assert.Contains("\"departmentUid\":\"502\"", sent.Body);
            Assert.Contains("\"laborCategoryItemId\":\"lci-12\"", sent.Body);
            Assert.Equal("TimeSheetDetails", _phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void EditAllocation_StartsFromTheAllocationAndSendsItsGroup()
        {
            var details = OpenDec08();
            _phone.Run("tap Maintenance");
            var vm = Wait<TimeSheetAddEditAllocationsViewModel>(vm => vm.HasAllocationsData);
            Assert.Equal("Maintenance", vm.SelectedDepartment.Description);
            Assert.Equal("Repairs", vm.LaborCategoryDetails.Single().SelectedCategory.LaborCodeName);

            _phone.Run("tap Save Allocation");
            _phone.Settle();

            var sent = Sent(TestApp.Server, "PUT", "/mobiletimeservice/api/v2/timesheet/allocation");
            Assert.Contains($"\"groupId\":\"{Maintenance}\"", sent.Body);
        }

        [Theory]
        [InlineData(64.678999, "64.67")]
        [InlineData(0.1, "0.10")]
        public void Summary_TruncatesHoursToTwoDecimals(double hours, string shown)
        {
            var vm = _phone.Services.GetRequiredService<TimeSheetSummaryViewModel>();
            Assert.Equal(shown, vm.TruncateToTwoDecimals(hours));
        }
    }
}
