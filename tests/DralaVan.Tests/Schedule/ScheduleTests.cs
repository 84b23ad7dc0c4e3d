using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Tests.Start;
using Newtonsoft.Json.Linq;

namespace DralaVan.Tests.Schedule
{
    /// <summary>
    /// The schedule jobs from the Schedule tab (and the manager's pages it leads to) against the
    /// stand-in's sample week of 13-19 December 2026.
    /// </summary>
    public class ScheduleTests
    {
        private static readonly DateTime SampleWeek = new(2026, 12, 14);

        private static Phone Phone => ScheduleApp.Phone;

        private static T Vm<T>() => (T)Phone.CurrentPage.BindingContext;

        private static void OnUi(Action action) { Phone.RunOnUi(() => { action(); return 0; }); Phone.Settle(); }

        private static string Sent(string method, string path)
        {
            var request = TestApp.Server.Requests.LastOrDefault(r => r.Method == method && r.Path.Contains(path, StringComparison.OrdinalIgnoreCase));
            Assert.True(request != null, $"no {method} {path}");
            return request.Body ?? "";
        }

        /// <summary>
        /// Back to the Schedule tab's own page, with no page pushed over it, and no requests seen.
        /// </summary>
        private static void Home()
        {
            Phone.Ui.Run(async () =>
            {
                await Shell.Current.GoToAsync("//MainTabBar/Schedule");
                await Shell.Current.Navigation.PopToRootAsync(false);
                return 0;
            }, TimeSpan.FromSeconds(30));
            Phone.Settle();
            TestApp.Server.ClearRequests();
        }

        /// <summary>
        /// The Schedule tab on the sample week, on the given tab (0 my schedule, 1 pick up, 2 team).
        /// </summary>
        private static string OpenScheduleTab(int tab = 0, DateTime? week = null)
        {
            Home();
            Phone.Run("goto //MainTabBar/Schedule");
            var vm = Vm<ScheduleViewModel>();
            Phone.Run("tap " + vm.Tabs[tab].Title);
            OnUi(() => vm.SelectedDate = week ?? SampleWeek);
            // Pulled down, as the user refreshes the list.
            OnUi(() => vm.RefreshPageCommand.Execute(null));
            return Phone.Run("show");
        }

        /// <summary>
        /// Runs the steps with the stand-in's sample shifts moved on by whole weeks into a week still
        /// to come, as a shift is traded, covered or dropped only before it starts. The steps get
        /// the label of that week's Monday shift.
        /// </summary>
        private static void WithUpcomingWeek(Action<string> steps, Action<JToken> monday = null)
        {
            var week = SampleWeek.AddDays(7 * ((DateTime.Today - SampleWeek).Days / 7 + 1));
            const string file = "GET/paycorschedulingwrapper/Schedule/mySchedule.json";
            var shifts = JArray.Parse(File.ReadAllText(Path.Combine(ApiServerHost.DefaultDataFolder, file)));
            foreach (var shift in shifts)
                foreach (var key in new[] { "startAt", "endAt" })
                    shift[key] = ((DateTime)shift[key]).Add(week - SampleWeek);
            monday?.Invoke(shifts[0]);
            TestApp.WithAnswer(file, shifts.ToString(), () =>
            {
                OpenScheduleTab(0, week);
                steps(week.ToString("ddd, MMM d", System.Globalization.CultureInfo.GetCultureInfo("en-US")));
            });
        }

        [Fact]
        public void MySchedule_ShowsTheWeeksShiftsFromTheServer()
        {
            var screen = OpenScheduleTab();

            Assert.Equal(3, Vm<ScheduleViewModel>().ScheduleAdjusted.Count);
            Assert.Contains("Mon, Dec 14", screen);
            Assert.Contains("Late shift", screen);
            Sent("GET", "/paycorschedulingwrapper/Schedule/mySchedule");
        }

        [Fact]
        public void ShiftDetails_DropRequestIsSentForTheShift() => WithUpcomingWeek(monday =>
        {
            Phone.Run("tap " + monday);
            Assert.StartsWith("== ShiftDetailsView", Phone.Run("show"));

            Phone.Run("tap Drop shift");
            Phone.Run("type Enter a reason Sick");
            Phone.Run("tap Send request");

            var body = Sent("POST", "/paycorschedulingwrapper/requests/drop");
            Assert.Contains("00000000-0000-0000-0000-00000000c001", body);
            Assert.Contains("Sick", body);
        });

        [Fact]
        public void ShiftDetails_CoverRequestGoesToTheChosenCoworker() => WithUpcomingWeek(monday =>
        {
            Phone.Run("tap " + monday);
            Phone.Run("tap Cover shift");
            Phone.Run("tap Sam Worker");
            Phone.Run("tap Next");
            Assert.StartsWith("== ShiftCoverSendRequestView", Phone.Run("show"));
            Phone.Run("tap Send request");

            var body = Sent("POST", "/paycorschedulingwrapper/requests/cover");
            Assert.Contains("00000000-0000-0000-0000-000000007002", body);
        });

        [Fact]
        public void CoverRequest_WithNoCoworkerChosen_SaysSoAndSendsNothing() => WithUpcomingWeek(monday =>
        {
            Phone.Run("tap " + monday);
            Phone.Run("tap Cover shift");
            Phone.Run("tap Next");

            var screen = Phone.Run("show");
            Phone.Run("back");
            Assert.Contains("No employee selected", screen);
            Assert.DoesNotContain(TestApp.Server.Requests, r => r.Method == "POST" && r.Path.EndsWith("/requests/cover"));
        });

        [Fact]
        public void CoverRequest_ForTheHoursOfANightShiftAfterMidnight_IsForTheNextDay() => WithUpcomingWeek(monday =>
        {
            Phone.Run("tap " + monday);
            Phone.Run("tap Cover shift");
            OnUi(() => Vm<ShiftCoverViewModel>().IsWholeShift = false);
            Phone.Run("type From 02:00");
            Phone.Run("type To 06:00");
            Phone.Run("tap Sam Worker");
            Phone.Run("tap Next");
            Phone.Run("tap Send request");

            var body = JObject.Parse(Sent("POST", "/paycorschedulingwrapper/requests/cover"));
            Assert.Equal(DayOfWeek.Tuesday, ((DateTime)body["partShiftStartDate"]).DayOfWeek);
            Assert.Equal(DayOfWeek.Tuesday, ((DateTime)body["partShiftEndDate"]).DayOfWeek);
        }, shift =>
        {
            // Monday 10:00 PM to Tuesday 6:00 AM.
            shift["startAt"] = ((DateTime)shift["startAt"]).Date.AddHours(22);
            shift["endAt"] = ((DateTime)shift["startAt"]).AddHours(8);
        });

        [Fact]
        public void ShiftDetails_TradeRequestOffersTheChosenShift() => WithUpcomingWeek(monday =>
        {
            Phone.Run("tap " + monday);
            Phone.Run("tap Trade shift");
            Assert.Contains("Sam Worker", Phone.Run("show"));
            Sent("GET", "/paycorschedulingwrapper/requests/tradeshifts/period");

            Phone.Run("tap Sam Worker");
            Phone.Run("tap Next");
            Phone.Run("tap Send request");

            Assert.Contains("00000000-0000-0000-0000-00000000c012", Sent("POST", "/paycorschedulingwrapper/requests/trade"));
        });

        [Fact]
        public void PickUp_ListsOfferedShiftsAndPicksUpACover()
        {
            var screen = OpenScheduleTab(1);
            Assert.Contains("Open shift", screen);
            Assert.Contains("Sam Worker", screen);

            Phone.Run("tap Sam Worker");
            Assert.StartsWith("== PickUpRequestDetailsView", Phone.Run("show"));
            Phone.Run("tap Pick up shift");

            Sent("POST", "/paycorschedulingwrapper/requests/pickup/cover/502");
        }

        [Fact]
        public void Team_CardsNameTheEmployeeOfEachShift()
        {
            var screen = OpenScheduleTab(2);

            Assert.Contains("Dana Demo", screen);
            Assert.Contains("Sam Worker", screen);
            Sent("GET", "/paycorschedulingwrapper/Schedule/month");
        }

        [Fact]
        public void Availability_IsListedAndANewOneSaved()
        {
            Home();
            Phone.Run("goto AvailabilityView");
            var availability = Vm<AvailabilityViewModel>();
            OnUi(() => availability.SelectedDate = SampleWeek);
            Assert.Contains("Weekly", Phone.Run("show"));

            // The week of New Year starts in December: fetched from its first day, it lists the
            // weekly availability's occurrence of that week (Monday 28 December).
            OnUi(() => availability.SelectedDate = new DateTime(2027, 1, 1));
            Assert.Contains("December 28, 2026", Phone.Run("show"));
            Assert.Contains("startAt:2026-12-27T00:00", Uri.UnescapeDataString(TestApp.Server.Requests.Last(r => r.Path.EndsWith("/paycorschedulingwrapper/Availability")).Query));

            OnUi(() => availability.AddOrEditAvailabilityCommand.Execute(null));
            Assert.StartsWith("== AddOrEditAvailabilityView", Phone.Run("show"));
            var edit = Vm<AddOrEditAvailabilityViewModel>();
            OnUi(() => edit.SelectedStartDay = edit.StartDays[0]);
            Phone.Run("tap Save");

            Assert.Contains("00000000-0000-0000-0000-000000007001", Sent("POST", "/paycorschedulingwrapper/availability"));
        }

        [Fact]
        public void ManageSchedule_ShowsTheWeekAndAddsAShift()
        {
            OpenScheduleTab();
            Phone.Run("tap Tap here to manage the schedule.");
            var manage = Vm<ManageScheduleViewModel>();
            OnUi(() => manage.SelectedDate = SampleWeek);
            Assert.Contains("Sam Worker", Phone.Run("show"));
            Sent("GET", "/paycorschedulingwrapper/Schedule/week/employees");

            OnUi(() => manage.InvokeShiftActionSheetCommand.Execute(null));
            Phone.Run("tap Add shift");
            Phone.Run("tap Save");

            var body = Sent("POST", "/paycorschedulingwrapper/Schedule/formobile");
            Assert.Contains("00000000-0000-0000-0000-0000000000a1", body);
        }

        [Fact]
        public void ManageScheduleFilters_EmployeesPickedBeforeASearchOrPastTheFirstPageStayPicked()
        {
            // Twenty more employees between Dana and Sam put Sam past the picker's first page.
            const string file = "GET/paycorschedulingwrapper/Schedule/filters/expanded.json";
            var filters = JObject.Parse(File.ReadAllText(Path.Combine(ApiServerHost.DefaultDataFolder, file)));
            for (var i = 0; i < 20; i++)
                ((JArray)filters["employeesFilterItems"]).Insert(1, new JObject { ["id"] = $"00000000-0000-0000-0000-0000000071{i:00}", ["name"] = $"Employee {i:00}" });
            TestApp.WithAnswer(file, filters.ToString(), () =>
            {
                OpenScheduleTab();
                Phone.Run("tap Tap here to manage the schedule.");
                Phone.Run("tap iconFilter");
                Phone.Run("tap 0 selected #1");
                Phone.Run("tap Dana Demo");
                Phone.Run("search Search... Sam");
                Phone.Run("tap Sam Worker");
                Phone.Run("tap Apply");
                // Opened again, the picker shows its first page, without Sam.
                Phone.Run("tap 2 selected #1");
                Phone.Run("tap Apply");
                Phone.Run("tap Apply");
            });

            var query = Uri.UnescapeDataString(TestApp.Server.Requests.Last(r => r.Path.EndsWith("/Schedule/week/employees")).Query);
            Assert.Contains("00000000-0000-0000-0000-000000007001", query);
            Assert.Contains("00000000-0000-0000-0000-000000007002", query);
        }

        [Fact]
        public void ManageSchedule_EditingAndDeletingAShiftSayWhatHappened()
        {
            OpenScheduleTab();
            Phone.Run("tap Tap here to manage the schedule.");
            OnUi(() => Vm<ManageScheduleViewModel>().SelectedDate = SampleWeek);
            Phone.Run("tap Dana Demo");
            Phone.Run("tap Save");
            Assert.Equal("Successfully saved shift.", Phone.Toasts.Last());
            Sent("POST", "/paycorschedulingwrapper/Schedule/00000000-0000-0000-0000-00000000c001/formobile");

            Phone.Run("tap Dana Demo");
            Phone.Run("tap Delete");
            Assert.Equal("Successfully deleted shift.", Phone.Toasts.Last());
            Sent("DELETE", "/paycorschedulingwrapper/v2/Schedule/00000000-0000-0000-0000-00000000c001");
        }

        [Fact]
        public void ManageSchedule_PublishesTheWeekButNotABackwardRange()
        {
            OpenScheduleTab();
            Phone.Run("tap Tap here to manage the schedule.");
            var manage = Vm<ManageScheduleViewModel>();
            OnUi(() => manage.InvokeShiftActionSheetCommand.Execute(null));
            Phone.Run("tap Publish schedule");
            var publish = Vm<PublishScheduleViewModel>();
            OnUi(() => { publish.StartDate = SampleWeek; publish.EndDate = SampleWeek.AddDays(-1); });
            Phone.Run("tap Publish");
            Assert.Contains("The end date can't be before the start date.", Phone.Run("show"));

            OnUi(() => publish.EndDate = SampleWeek.AddDays(6));
            Phone.Run("tap Publish");
            Assert.Contains("2026-12-14", Sent("POST", "/paycorschedulingwrapper/v2/Schedule/publish"));
        }

        [Fact]
        public void ManageRequests_ApproveOneAndRejectAnotherWithAReason()
        {
            Home();
            Phone.Run("goto ManageRequestView");
            Sent("GET", "/paycorschedulingwrapper/requests/allrequests/supervisor");

            Phone.Run("tap Drop shift");
            Phone.Run("tap Approve");
            Sent("POST", "/paycorschedulingwrapper/Requests/701/approve");

            Phone.Run("tap Cover shift");
            Phone.Run("tap Reject");
            Phone.Run("type Enter a reason Short staffed");
            Phone.Run("tap Submit");
            Assert.Contains("Short staffed", Sent("POST", "/paycorschedulingwrapper/Requests/702/reject"));
            Assert.Equal("ManageRequestView", Phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void MyRequests_APendingSentRequestIsCanceled()
        {
            Home();
            Phone.Run("goto RequestsView");
            Phone.Run("tap Cover shift");
            Phone.Run("tap Cancel request");

            Sent("POST", "/paycorschedulingwrapper/requests/cover/cancel/601");
        }
    }
}
