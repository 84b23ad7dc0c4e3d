using DralaVan.Modules.LearningManagementSystem.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.LearningManagementSystem
{
    public class AssignedCoursesTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public AssignedCoursesTests()
        {
            var appUtil = _phone.Services.GetRequiredService<IAppUtil>();
            appUtil.Credentials = new AccessCredentials { AccessToken = "token" };
            appUtil.IsValidSession = true;
            appUtil.SelectedClient = new ClientModel { ClientId = 1001, CompanyId = 100, EmployeeUid = 7001 };
            _phone.Run("goto //Login");
            TestApp.Server.ClearRequests();
        }

        [Fact]
        public void AssignedCourses_ListsTheEmployeesCoursesAndARowOpensTheCourse()
        {
            _phone.Run("goto AssignedCourses");
            var vm = (AssignedCoursesViewModel)_phone.CurrentPage.BindingContext;
            for (var i = 0; i < 100 && !vm.HasData; i++)
                Thread.Sleep(100);
            _phone.Settle();
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/clients/1001/employees/7001/assignedcourses"));
            Assert.Equal(3, vm.AssignedCourses.Count);
            Assert.True(vm.AssignedCourses[0].IsOverdue);
            Assert.Equal("40% complete", vm.AssignedCourses[0].PercentCompleteDisplay);
            Assert.Contains("Workplace Safety Basics", _phone.Run("show"));

            // A row opens the learning site through single sign-on (the page's NavigateCommand).
            var opened = _phone.Device.OpenedUrls.Count;
            Assert.Equal("", _phone.Run("tap Payroll Compliance 2027"));
            for (var i = 0; i < 50 && _phone.Device.OpenedUrls.Count == opened; i++)
                Thread.Sleep(100);
            Assert.Equal("http://127.0.0.1:5080/sso/litmos/launch", _phone.Device.OpenedUrls.Last());
        }
    }
}
