using DralaVan.Host;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;
using DralaVan.Tests.Start;

namespace DralaVan.Tests.TimeCard
{
    public class TimeCardTests
    {
        /// <summary>Signs in as the sample employee (Dana Demo, also a manager) and opens a route from Home.</summary>
        private static Phone Open(string route)
        {
            var phone = TestApp.Phone;
            phone.Run("goto //Login");
            phone.Run("type User name demo");
            phone.Run("tap Continue");
            phone.Run("type Password secret");
            phone.Run("goto //MainTabBar/Home");
            TestApp.Server.ClearRequests();
            Assert.Equal("", phone.Run("goto " + route));
            return phone;
        }

        /// <summary>The time card's Dec 08 day, reached as a user does: pay period, then the day.</summary>
        private static Phone OpenDay()
        {
            var phone = Open("TimeCard");
            phone.Run("tap Current");
            phone.Run("tap Dec 08, 2026");
            return phone;
        }

        private static ApiServer.RecordedRequest Sent(string method, string pathEnd) =>
            TestApp.Server.Requests.Single(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));

        private static T ViewModel<T>(Phone phone) => phone.RunOnUi(() => (T)phone.CurrentPage.BindingContext);

        [Fact]
        public void TimeCard_ShowsThePeriodsTheirDaysAndADaysPunches()
        {
            var phone = Open("TimeCard");
            Assert.Contains("Worked 32.00", phone.Run("show"));

            phone.Run("tap Current");
            var period = phone.Run("show");
            Assert.Contains("Dec 07, 2026 - Dec 20, 2026", period);
            Assert.Contains("Tuesday", period);

            phone.Run("tap Dec 08, 2026");
            var day = phone.Run("show");
            Assert.Contains("09:00 AM", day);
            Assert.Contains("05:00 PM", day);
            Assert.Contains("Project A", day);
            Sent("GET", "/clients/1001/employees/7001/timecardsummary");
            Sent("GET", "/clients/1001/employees/7001/payperiodtimecard");
            Sent("GET", "/clients/1001/employees/7001/dailytimecarddetail");
        }

        [Fact]
        public void DailyNote_ShowsTheSavedNoteAndSendsTheNewOne()
        {
            var phone = OpenDay();
            phone.Ui.Errors.Clear();
            phone.Run("tap Add daily note");
            var page = phone.Run("show");
            Assert.Contains("Left early for a doctor's appointment.", page);
            Assert.Contains("Send notification", page);
            Assert.Empty(phone.Ui.Errors);
            Sent("GET", "/TimeFeatureFlagService/client/1001/feature/sendDailyNoteToManager");

            phone.Run("type edtNote Bus was late");
            phone.Run("tap Save");

            var body = Sent("POST", "/timedetail/v1/dailyNote").Body;
            Assert.Contains("Bus was late", body);
            Assert.Contains("2026-12-08", body);
        }

        [Fact]
        public void EmptyDailyNote_ShowsTheCodesMessageAndSendsNothing()
        {
            var phone = OpenDay();
            phone.Run("tap Add daily note");
            phone.Run("type edtNote  ");
            phone.Run("tap Save");

            Assert.Contains("Please enter a note.", phone.Run("show"));
            Assert.DoesNotContain(TestApp.Server.Requests, r => r.Method == "POST");
            phone.Run("tap OK");
        }

        [Fact]
        public void DetailedPunch_SendsTheChosenStatusAndDepartment()
        {
            var phone = Open("DetailedPunch");
            var vm = ViewModel<DetailedPunchViewModel>(phone);
            phone.RunOnUi(() => { vm.SelectedPunchStatusType = vm.PunchStatusTypes[1]; vm.SelectedDepartmentIndex = 2; return 0; });
            phone.Run("tap Punch");

            var body = Sent("POST", "/time/submitpunch").Body.Replace(" ", "");
            Assert.Contains("\"status\":\"In\"", body);
            Assert.Contains("\"departmentId\":502", body);
            Assert.Contains("Successfully punched IN", phone.Run("show"));
        }

        [Fact]
        public void MissedPunch_SendsThePunchAtTheChosenDayAndTime()
        {
            var phone = OpenDay();
            phone.Run("tap Report missed punch");
            var vm = ViewModel<MissedPunchViewModel>(phone);
            phone.RunOnUi(() => vm.PunchTime = new TimeSpan(8, 30, 0));
            phone.Run("tap Submit");

            Assert.Contains("\"dateTime\":\"2026-12-08T08:30:00\"", Sent("POST", "/time/submitpunch").Body.Replace(" ", ""));
            Assert.Contains("Your missed punch was captured.", phone.Run("show"));
            phone.Run("tap OK");
        }

        [Fact]
        public void MealAttestation_PunchesWithTheAnswers()
        {
            var phone = Open("MealAttestation");
            phone.Run("tap Yes");
            phone.Run("tap Submit");

            var body = Sent("POST", "/time/submitpunch").Body;
            Assert.Contains("Did you take your meal break?", body);
            Assert.Contains("Yes", body);
        }

        [Fact]
        public void PayItemAttestation_AfterTheMealAttestationsPunch_SendsThePayItemsWithoutASecondPunch()
        {
            var phone = Open("MealAttestation");
            var punchInformation = phone.Services.GetRequiredService<IAppUtil>().PunchInformation;
            var (attestation, payItems) = (punchInformation.HasPayItemAttestation, punchInformation.HasPayItems);
            punchInformation.HasPayItemAttestation = punchInformation.HasPayItems = true;
            try
            {
                phone.Run("tap Yes");
                phone.Run("tap Submit");
                Assert.Contains("How much did you receive in tips today?", phone.Run("show"));
                phone.Run("type 0.00 12.50");
                phone.Run("tap Submit");

                Assert.Single(TestApp.Server.Requests, r => r.Method == "POST" && r.Path.EndsWith("/time/submitpunch"));
                Assert.Contains("\"amount\":\"12.50\"", Sent("POST", "/time/v2/employee/OtherPayItems").Body.Replace(" ", ""));
            }
            finally
            {
                (punchInformation.HasPayItemAttestation, punchInformation.HasPayItems) = (attestation, payItems);
            }
        }

        [Fact]
        public void PayItemAttestation_NoPayItemsRecorded_PunchesWithNoPayItem()
        {
            var phone = Open("PunchPayItemAttestation");
            Assert.Contains("No pay items recorded", phone.Run("show"));
            phone.Run("tap checkbox_unchecked");
            phone.Run("tap Submit");

            Sent("POST", "/time/submitpunch");
            Assert.DoesNotContain(TestApp.Server.Requests, r => r.Path.EndsWith("/OtherPayItems"));
            Assert.DoesNotContain("Please answer all questions.", phone.Run("show"));
        }

        [Fact]
        public void AddPayItem_SendsTheAmountForTheEarningCode_AndRefusesNoAmount()
        {
            var phone = Open("AddPayItem");
            phone.Run("tap Submit");
            Assert.Contains("Please enter a valid amount.", phone.Run("show"));
            Assert.DoesNotContain(TestApp.Server.Requests, r => r.Method == "POST");

            phone.Run("tap OK");
            // No earning code is chosen until the user picks one.
            Assert.Equal("", phone.Run("tap Select"));
            phone.Run("tap TIP - Tips");
            phone.Run("type 0.00 12.50");
            phone.Run("tap Submit");
            var body = Sent("POST", "/time/v2/employee/OtherPay").Body.Replace(" ", "");
            Assert.Contains("\"amount\":\"12.50\"", body);
            Assert.Contains("\"earningCodeUid\":\"TIP\"", body);
            Assert.Contains($"\"date\":\"{DateTime.Now:yyyy-MM-dd}\"", body);
        }

        [Fact]
        public void CustomAttestation_AnsweredQuestionsAreSent_UnansweredOnesStopTheSubmit()
        {
            var phone = Open("CustomAttestation");
            // The dashboard's tiles, whose time card tile the attestation marks for refresh.
            phone.Services.GetRequiredService<IAppUtil>().Features = new() { new FeatureDataModel { AppFeature = AppFeature.TimeCard } };
            phone.Run("tap Submit");
            Assert.Contains("Please answer all questions.", phone.Run("show"));
            phone.Run("tap OK");

            phone.Run("tap Yes");
            phone.Run("tap Submit");
            Assert.Contains("\"answer\":true", Sent("POST", "/employees/7001/customAttestationResponse").Body.Replace(" ", ""));
            Assert.Contains("Attestation submitted", phone.Run("show"));
        }

        [Fact]
        public void BulkPunches_SendsInAndOutForEachTickedDay_AndClearsAnOutBeforeTheIn()
        {
            var phone = Open("BulkPunchMultipleDates");
            var vm = ViewModel<BulkPunchMultipleDatesViewModel>(phone);
            phone.Run("tap Tuesday 12/08/2026");
            // Opening the end time's dialog and cancelling it leaves the end unset.
            phone.Run("tap Start time");
            phone.Run("type 9:00 AM");
            phone.Run("tap End time");
            phone.Run("back");
            Assert.Null(vm.PunchHours.EndDate);
            phone.RunOnUi(() =>
            {
                vm.UpdateDateAndTime(true, null, new TimeSpan(9, 0, 0));
                vm.UpdateDateAndTime(false, null, new TimeSpan(8, 0, 0));
                vm.ValidateTime(false, null);
                return 0;
            });
            Assert.Null(vm.PunchHours.EndDate);
            phone.Run("tap OK");

            phone.RunOnUi(() => { vm.UpdateDateAndTime(false, null, new TimeSpan(17, 0, 0)); return 0; });
            phone.Run("tap Submit");
            var body = Sent("POST", "/employees/7001/bulkPunches").Body.Replace(" ", "");
            Assert.Contains("2026-12-08T09:00:00", body);
            Assert.Contains("2026-12-08T17:00:00", body);
        }

        [Fact]
        public void AddHours_SendsTheTypedHoursAndNote()
        {
            var phone = OpenDay();
            phone.Run("tap Add hours");
            phone.Run("tap Add hours");
            phone.Run("type 0.00 3.5");
            phone.Run("type entNote Training hours");
            phone.Run("tap Save");

            var body = Sent("POST", "/clients/1001/employees/7001/hourentry").Body;
            Assert.Contains("\"total\":3.5", body.Replace(" ", ""));
            Assert.Contains("\"note\":\"Training hours\"", body);
        }

        [Fact]
        public void BulkHours_TextThatIsNotHours_IsRefused()
        {
            var phone = Open("CreateBulkHours");
            phone.Run("tap Tuesday 12/08/2026");
            Assert.Equal("", phone.Run("type 0.00 abc"));
            Assert.Contains("Please enter a valid amount.", phone.Run("show"));
            phone.Run("tap OK");
        }

        [Fact]
        public void LastPayPeriod_ShowsItsOwnDays()
        {
            var phone = Open("TimeCard");
            phone.Run("tap Previous");
            var period = phone.Run("show");
            Assert.Contains("Nov 23, 2026 - Dec 06, 2026", period);
            Assert.Contains("Dec 04, 2026", period);
            Assert.DoesNotContain("Dec 08, 2026", period);
            Assert.Contains("80.00", period);
        }

        /// <summary>Sam Worker's time card tab, opened as the manager lists open an employee (ManageEmployee).</summary>
        private static Phone OpenSamsTimeCard()
        {
            var phone = Open("//MainTabBar/Home");
            phone.RunOnUi(() => Shell.Current.GoToAsync("ManageEmployee",
                new Dictionary<string, object> { { "Employee", new EmployeeInfo(7002, "Sam", "Worker", null, 1001) } })).Wait();
            phone.Settle();
            phone.Run("tap Time card");
            return phone;
        }

        [Fact]
        public void ManagersPayPeriod_ATappedDayOpensItsDetails()
        {
            var phone = OpenSamsTimeCard();
            phone.Run("tap View time card");
            phone.Run("tap Dec 08, 2026");

            var day = phone.Run("show");
            Assert.Contains("== ManageTimeCardDetails \"Dec 08, 2026\"", day);
            Assert.Contains("Sam Worker", day);
            Assert.Contains("05:00 PM", day);
            Sent("GET", "/clients/1001/employees/7002/dailytimecarddetail");
        }

        [Fact]
        public void MissedPunchRow_OpensTheRequest_AndApproveSendsThePunch()
        {
            var phone = OpenSamsTimeCard();
            phone.Run("tap 1 Missed Punch Request");
            phone.Run("tap Tue Dec 08, 05:00 PM");
            var request = phone.Run("show");
            Assert.Contains("Sam Worker", request);
            Assert.Contains("Tuesday Dec 08, 2026", request);
            Assert.Contains("Notes from Sam Worker\nForgot to punch out after the inventory count.", request);
            Assert.Contains("Punches for Tuesday Dec 08, 2026\n09:00 AM", request);
            Assert.DoesNotContain("No time logged", request);

            phone.Run("tap Approve");
            Assert.Contains("\"punchId\":\"0c0a0000-0000-4000-8000-000000000001\"", Sent("PUT", "/ApproveMissedPunch").Body.Replace(" ", ""));
        }

        [Fact]
        public void PunchLocationRow_OpensTheRestriction_AndApproveSendsThePunch()
        {
            var phone = OpenSamsTimeCard();
            phone.Run("tap 1 Punch Location Restriction");
            phone.Run("tap 08:55 AM Thursday Dec 10, 2026");
            Assert.Contains("Started at the customer's site.", phone.Run("show"));

            phone.Run("tap Approve");
            var body = Sent("PUT", "/punch/approveunprocessedpunch").Body.Replace(" ", "");
            Assert.Contains("\"punchId\":\"0b0b0000-0000-4000-8000-000000000001\"", body);
            Assert.Contains("\"employeeUid\":7002", body);
        }

        [Fact]
        public void ExceptionRow_OpensTheException_AndAcknowledgeSendsIt()
        {
            var phone = OpenSamsTimeCard();
            phone.Run("tap 1 Non-Critical Exception");
            phone.Run("tap Early out 12/09/26");
            Assert.Contains("Punched out 30 minutes before the scheduled end.", phone.Run("show"));

            phone.Run("tap Acknowledge");
            Assert.Contains("\"id\":\"0e0e0000-0000-4000-8000-000000000001\"", Sent("PUT", "/acknowledgetimecardexception/1001").Body.Replace(" ", ""));
        }

        [Fact]
        public void ManagerLists_ShowTheEmployees_AndTheirPayPeriodIsApproved()
        {
            var phone = Open("ManageCriticalExceptions");
            phone.Run("goto ManageMissedPunchRequests");
            Assert.Contains("Sam Worker", phone.Run("show"));

            phone.RunOnUi(() => Shell.Current.GoToAsync("ManageEmployeePayPeriod",
                new Dictionary<string, object> { { "Employee", new EmployeeInfo(7002, "Sam", "Worker", null, 1001) } })).Wait();
            phone.Settle();
            var vm = ViewModel<ManageEmployeePayPeriodViewModel>(phone);
            Assert.Equal("32.00", vm.PayPeriodDailyData.TotalWorkedHoursFormatted);
            phone.RunOnUi(() => vm.SubmitTimeCardApprovalCommand.ExecuteAsync(null)).Wait();

            Sent("GET", "/clients/1001/employees/7002/payperiodtimecard");
            Assert.Contains("\"employeeUid\":7002", Sent("POST", "/time/timecardapproval").Body.Replace(" ", ""));
        }
    }
}
