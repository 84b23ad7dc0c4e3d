using DralaVan.Host;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Modules.ManageEmployees.Views;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.ManageEmployees
{
    public class ManageEmployeesTests
    {
        /// <summary>
        /// Signs in as the sample manager, loads the team as the manager dashboard does with its
        /// MyTeam view (LoadData), and taps Sam Worker, which opens ManageEmployee.
        /// </summary>
        private static (Phone phone, ManageEmployeeViewModel vm) OpenSam()
        {
            var phone = TestApp.Phone;
            phone.Run("goto //Login");
            phone.Run("type User name demo");
            phone.Run("tap Continue");
            phone.Run("type Password secret");
            TestApp.Server.ClearRequests();

            var team = phone.RunOnUi(() => new MyTeam()._vm);
            phone.RunOnUi(() => team.LoadData()).Wait();
            Assert.Equal(new[] { "Sam Worker", "Lee Helper" }, team.MyTeam.Select(m => m.NameFormatted));

            phone.RunOnUi(() => { team.GoToDetailsCommand.Execute(team.MyTeam[0]); return 0; });
            phone.Settle();
            Assert.IsType<ManageEmployee>(phone.CurrentPage);
            return (phone, phone.RunOnUi(() => (ManageEmployeeViewModel)phone.CurrentPage.BindingContext));
        }

        [Fact]
        public void MyTeam_TappedMember_OpensTheirSummaryTimeCardAndTimeOff()
        {
            var (phone, vm) = OpenSam();

            Assert.Contains(TestApp.Server.Requests, r => r.Method == "POST" && r.Path.EndsWith("/tenants/0000aaaa-0000-0000-0000-000000000064/persons/00001b5e-0000-0000-0000-0000000003e8/myteam"));
            var summary = phone.Run("show");
            Assert.Contains("Sam Worker", summary);
            Assert.Contains("Warehouse Associate", summary);
            Assert.True(vm.Summary.HasPayrates);

            phone.Run("tap Time off");
            Assert.Single(vm.PendingRequests);
            Assert.Contains("VAC", phone.Run("show"));

            phone.Run("tap Time card");
            Assert.Contains("32.00 hrs", phone.Run("show"));
            Assert.Equal("Approved by Dana Demo 9:15 AM ET on November 21, 2026", vm.TimeCard.TimeCardApprovalHistory[0].FormattedApprovalText);
        }

        [Fact]
        public void TimeCard_Approve_PostsThePreviousPeriodAndShowsWhoApproved()
        {
            var (phone, vm) = OpenSam();
            phone.Run("tap Time card");
            phone.Run("tap Approve time card");

            var sent = TestApp.Server.Requests.Single(r => r.Method == "POST" && r.Path.EndsWith("/timecardapproval"));
            Assert.Contains("\"employeeUid\":7002", sent.Body.Replace(" ", ""));
            Assert.True(sent.Body.Contains("2026-11-22"), sent.Body);
            Assert.Contains("Approved by Dana Demo", phone.Run("show"));
        }

        [Fact]
        public void TimeCard_PeriodsWithoutHourDetails_OpenWithNoHours()
        {
            const string file = "GET/TimePrivate/v2/clients/_/employees/_/EmployeePayPeriodReview.json";
            var review = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(ApiServer.ApiServerHost.DefaultDataFolder, file)));
            foreach (var period in new[] { "CurrentEmployeePayPeriod", "PreviousEmployeePayPeriod" })
                ((Newtonsoft.Json.Linq.JObject)review[period]).Remove("HourDetails");
            TestApp.WithAnswer(file, review.ToString(), () =>
            {
                var (phone, vm) = OpenSam();
                phone.Run("tap Time card");

                Assert.DoesNotContain("32.00 hrs", phone.Run("show"));
                Assert.False(vm.TimeCard.TimeCardPayPeriodDetails.CurrentPayPeriod.HasAnyHours);
            });
        }

        [Fact]
        public void FailedPayRateAndTimeOffCalls_HidePayRatesAndShowTheRetryView()
        {
            using var server = ApiServer.ApiServerHost.Start(0, null, Path.Combine(AppContext.BaseDirectory, "ManageEmployees", "data", "Failing"), ApiServer.ApiServerHost.DefaultDataFolder);
            var config = TestApp.Phone.Services.GetRequiredService<DralaVan.Shared.Config.IAppConfiguration>();
            var apim = config.ApimUrl;
            config.ApimUrl = server.BaseUrl + apim[TestApp.Server.BaseUrl.Length..];
            try
            {
                var (phone, vm) = OpenSam();

                Assert.False(vm.Summary.HasPayrates);
                Assert.DoesNotContain("Pay rate details", phone.Run("show"));
                Assert.False(vm.HasTimeOffData);
                Assert.True(vm.RefreshObj.DataRefresh);
            }
            finally
            {
                config.ApimUrl = apim;
            }
        }

        [Fact]
        public void PayRateDetails_ShowsTheCurrentRateAndOpensItsTransferDepartments()
        {
            var (phone, vm) = OpenSam();
            phone.Run("tap Pay rate details");

            Assert.IsType<EmployeePayRateDetails>(phone.CurrentPage);
            var screen = phone.Run("show");
            Assert.Contains("$27.50", screen);
            Assert.Contains("10.00 %", screen);

            phone.Run("tap Transfer Department");
            Assert.Equal("EmployeeTransferDepartments", phone.CurrentPage.GetType().Name);
            Assert.Contains("Warehouse", phone.Run("show"));
            phone.Run("back");
            phone.Run("back");
        }
    }
}

namespace DralaVan.Tests.ManageEmployees
{
    using DralaVan.Shared.Models.Pay;

    public class PayRateRulesTests
    {
        [Fact]
        public void PayRateDetails_TagsAndOrdersRates_AndCapsLargeChanges()
        {
            var vm = TestApp.Phone.Services.GetRequiredService<EmployeePayRateDetailsViewModel>();
            var today = DateTime.Now.Date;
            var rates = new List<Payrate>
            {
                new() { payRateId = "past", rate = 0.5, effectiveStartDate = today.AddYears(-2), effectiveEndDate = today.AddYears(-1) },
                new() { payRateId = "current", rate = 10, effectiveStartDate = today.AddYears(-1).AddDays(1), effectiveEndDate = today.AddYears(1) },
                new() { payRateId = "future", rate = 11, effectiveStartDate = today.AddDays(10), effectiveEndDate = today.AddYears(2) },
            };

            TestApp.Phone.RunOnUi(() => { vm.ApplyQueryAttributes(new Dictionary<string, object> { { "MyPayrate", rates } }); return 0; });

            Assert.Equal(new[] { "future", "current", "past" }, vm.EffectiveDate.Select(r => r.payRateId));
            Assert.EndsWith("(Past)", rates[0].formattedEffectiveDate);
            Assert.EndsWith("(Current)", rates[1].formattedEffectiveDate);
            Assert.EndsWith("(Future)", rates[2].formattedEffectiveDate);
            Assert.Equal(new[] { "Start", ">1000%", "10.00 %" }, rates.Select(r => r.ratePercentagechange));
        }
    }
}
