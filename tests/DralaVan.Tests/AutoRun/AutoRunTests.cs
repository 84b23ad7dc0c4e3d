using DralaVan.Modules.AutoRun.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.AutoRun
{
    public class AutoRunTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public AutoRunTests()
        {
            TestApp.SignedIn();
        }

        private AutoRunViewModel OpenAutoRun()
        {
            _phone.Run("goto AutoRun");
            var vm = (AutoRunViewModel)_phone.CurrentPage.BindingContext;
            for (var i = 0; i < 100 && !vm.HasNextAutoRunDetails; i++)
                Thread.Sleep(100);
            _phone.Settle();
            return vm;
        }

        [Fact]
        public void AutoRun_ListsTheNextRuns_AndPausesOneAfterConfirmation()
        {
            var vm = OpenAutoRun();
            Assert.Equal(new[] { "Weekly Payroll", "Salaried Payroll" }, vm.NextAutoRunsList.Select(r => r.PayrollName));
            Assert.Contains("Weekly Payroll", _phone.Run("show"));

            _phone.Run("tap Pause Auto Run");
            Assert.Contains("[dialog buttons] Pause | Keep", _phone.Run("show"));
            _phone.Run("tap Pause");
            _phone.Settle();

            var sent = TestApp.Server.Requests.Single(r => r.Method == "PUT" && r.Path.EndsWith("/AutoRun/PauseAutoRun"));
            Assert.Contains("\"plannerUid\":9101", sent.Body.Replace(" ", ""));
            Assert.Contains("The auto run was successfully paused", _phone.Toasts.Last());
            Assert.Equal(2, TestApp.Server.Requests.Count(r => r.Path.EndsWith("/GetNextAutoRuns")));
        }

        [Fact]
        public void Resume_Declined_SendsNothing()
        {
            OpenAutoRun();
            _phone.Run("tap Resume Auto Run");
            _phone.Run("tap Keep");
            _phone.Settle();

            Assert.DoesNotContain(TestApp.Server.Requests, r => r.Method == "PUT");
        }
    }
}
