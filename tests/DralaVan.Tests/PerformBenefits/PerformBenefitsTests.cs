using System.Runtime.CompilerServices;
using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Modules.PerformBenefits.ViewModels;
using DralaVan.Shared.Config;
using DralaVan.Shared.Enums;
using DralaVan.Tests.Auth;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.PerformBenefits
{
    public class PerformBenefitsTests
    {
        private static Phone Phone => TestApp.Phone;

        private static void WaitFor(Func<bool> done)
        {
            for (var i = 0; i < 100 && !Phone.RunOnUi(done); i++)
                Thread.Sleep(100);
            Phone.Settle();
        }

        private static string DataFolder(string name, [CallerFilePath] string file = null) => Path.Combine(Path.GetDirectoryName(file), "data", name);

        /// <summary>Points the app's BaseUrl at a second stand-in that lays the named folder over the sample data.</summary>
        private static void WithServer(string folder, Action<RunningApiServer> steps)
        {
            using var server = ApiServerHost.Start(0, null, DataFolder(folder), ApiServerHost.DefaultDataFolder);
            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            var baseUrl = config.BaseUrl;
            config.BaseUrl = server.BaseUrl;
            try { steps(server); }
            finally { config.BaseUrl = baseUrl; }
        }

        private static T ViewModel<T>() => Phone.RunOnUi(() => (T)Phone.CurrentPage.BindingContext);

        /// <summary>Signs in as the sample employee and taps Home's My Benefits tile of AppFeature.PerformBenefits.</summary>
        private static BenefitsViewModel OpenFromHome()
        {
            Phone.Run("goto //Login");
            Phone.Run("type User name demo");
            Phone.Run("tap Continue");
            Phone.Run("type Password secret");
            Phone.Settle();
            var home = ViewModel<DashboardViewModel>();
            WaitFor(() => home.Tiles?.Any(t => t.AppFeature == AppFeature.PerformBenefits) == true);
            // Both benefit tiles are titled "My Benefits": tap the one of this part.
            var tiles = Phone.RunOnUi(() => home.Tiles.Where(t => t.Title == "My Benefits").Select(t => t.AppFeature).ToList());
            TestApp.Server.ClearRequests();
            Assert.Equal("", Phone.Run($"tap My Benefits #{tiles.IndexOf(AppFeature.PerformBenefits) + 1}"));
            var vm = ViewModel<BenefitsViewModel>();
            WaitFor(() => vm.HasBenefits);
            return vm;
        }

        [Fact]
        public void HomeTile_ShowsCurrentBenefitsAndTheirTotal_AndTheUpcomingSwitchTheUpcomingOnes()
        {
            OpenFromHome();
            Assert.Contains(TestApp.Server.Requests, r => r.Path == "/mobilehrservice/api/v2/clients/1001/employees/7001/benefitElectionSummaries");
            var screen = Phone.Run("show");
            Assert.Contains("== Benefits //MainTabBar/Home/PerformBenefits", screen);
            Assert.Contains("Gold PPO Medical", screen);
            Assert.Contains("($125.50)", screen);
            Assert.Contains("Basic Life", screen);
            Assert.Contains("$137.90", screen);
            Assert.DoesNotContain("Vision Plus", screen);

            Phone.Run("tap Upcoming benefits");
            screen = Phone.Run("show");
            Assert.Contains("Vision Plus", screen);
            Assert.Contains("As of 01/01/2027", screen);
            Assert.DoesNotContain("Gold PPO Medical", screen);
            // the total shown is the upcoming one
            var lines = screen.Split('\n');
            Assert.Contains(lines, line => line.Trim() == "$8.75");
            Assert.DoesNotContain(lines, line => line.Trim() == "$137.90");
        }

        [Fact]
        public void APercentagePlanListedBeforeAFlatOne_MarksTheTotalAndShowsTheWarning()
        {
            TestApp.SignedIn();
            WithServer("PercentagePlan", _ =>
            {
                Phone.Run("goto PerformBenefits");
                var vm = ViewModel<BenefitsViewModel>();
                WaitFor(() => vm.HasBenefits);
                var screen = Phone.Run("show");
                Assert.Contains("(5%)", screen);
                Assert.Contains("$125.50*", screen);
                Assert.Contains("Percentages may not add up to 100%.", screen);
            });
        }

        [Fact]
        public void ABenefit_OpensItsDetailsWithDependentsAndBeneficiaries_AWaivedOneNothing()
        {
            OpenFromHome();
            Phone.Run("tap Waived");
            Assert.Equal("Benefits", Phone.CurrentPage.GetType().Name);

            Phone.Run("tap Basic Life");
            var details = ViewModel<BenefitDetailsViewModel>();
            WaitFor(() => details.HasBenefitDetails);
            Assert.Contains(TestApp.Server.Requests, r => r.Path == "/mobilehrservice/api/v2/clients/1001/employees/7001/benefitElections/bf-102");
            var screen = Phone.Run("show");
            Assert.Contains("Coverage Amount", screen);
            Assert.Contains("Dependents", screen);
            Assert.Contains("Alex", screen);
            Assert.Contains("Beneficiaries", screen);
            Assert.Contains("Contingent", screen);
            Assert.Equal(new[] { 60d, 40d }, details.Beneficiaries.Select(b => b.Allocation));
            // The dependent without a physician shows no physician row.
            Assert.DoesNotContain("Primary physician", screen);
        }

        [Fact]
        public void FailedLoad_ShowsTheRetry_WhichLoadsTheBenefits()
        {
            TestApp.SignedIn();
            BenefitsViewModel vm = null;
            WithServer("LoadFails", _ =>
            {
                Phone.Run("goto PerformBenefits");
                vm = ViewModel<BenefitsViewModel>();
                WaitFor(() => vm.RefreshObj.DataRefresh);
                var screen = Phone.Run("show");
                Assert.Contains("We couldn't load your benefits. Please try again.", screen);
                Assert.Contains("[button] Retry", screen);
            });

            Phone.Run("tap Retry");
            WaitFor(() => vm.HasBenefits);
            Assert.Contains("Gold PPO Medical", Phone.Run("show"));
            Assert.DoesNotContain("[button] Retry", Phone.Run("show"));
        }

        /// <summary>Takes the step with the app's server stopped and checks that the page offers Retry.</summary>
        private static void RetryWithTheServerStopped(string step) => WithServer("LoadFails", server =>
        {
            server.Dispose();
            Phone.Run(step);
            Assert.Contains("[button] Retry", AuthFlow.WaitFor("[button] Retry"));
        });

        [Fact]
        public void ServerUnreachable_TheListAndABenefitsDetailsShowTheRetry_WhichLoadsThemOnceItIsBack()
        {
            TestApp.SignedIn();
            RetryWithTheServerStopped("goto PerformBenefits");
            Phone.Run("tap Retry");
            var vm = ViewModel<BenefitsViewModel>();
            WaitFor(() => vm.HasBenefits);

            RetryWithTheServerStopped("tap Basic Life");
            Phone.Run("tap Retry");
            var details = ViewModel<BenefitDetailsViewModel>();
            WaitFor(() => details.HasBenefitDetails);
            Assert.Contains("Coverage Amount", Phone.Run("show"));
        }
    }
}
