using DralaVan.Host;
using DralaVan.Modules.GroupPunch.ViewModels;
using DralaVan.Modules.GroupPunch.Views;
using DralaVan.Tests.Start;

namespace DralaVan.Tests.GroupPunch
{
    public class GroupPunchTests
    {
        private static Phone Phone => TestApp.Phone;

        /// <summary>Signed in, on the group punch start (the crew-clocking tile's route), after the given taps.</summary>
        private static string Open(params string[] taps)
        {
            TestApp.SignedIn();
            Phone.Run("goto AddGroupPunch");
            Phone.Settle();
            foreach (var tap in taps)
            {
                var tapped = Phone.Run("tap " + tap);
                Assert.True(tapped == "", tapped + "\n" + Phone.Run("show"));
                Phone.Settle();
            }
            return Phone.Run("show");
        }

        private static T Vm<T>() => Phone.RunOnUi(() => (T)Phone.CurrentPage.BindingContext);

        private static string Body(string method, string pathEnd) =>
            TestApp.Server.Requests.Single(r => r.Method == method && r.Path.EndsWith(pathEnd)).Body.Replace(" ", "");

        [Fact]
        public void ChosenGroup_PunchesItsEmployeesInTogether()
        {
            Assert.Contains("Warehouse team", Open());
            Open("Morning crew");
            Assert.IsType<SubmitGroupPunchTabs>(Phone.CurrentPage);
            Assert.Equal(new long[] { 7002, 7003 }, Vm<SubmitGroupPunchTabsViewModel>().EmployeeList.Select(e => e.EmployeeUid));

            Phone.Run("tap Submit");
            Phone.Settle();

            var sent = Body("POST", "/clientId/1001/punchemployeegroup");
            Assert.Contains("\"employeeUids\":[7002,7003]", sent);
            Assert.Contains("\"punchType\":\"In\"", sent);
            Assert.Contains("\"departmentNumber\":\"100\"", sent);
            Assert.Contains("\"groupId\":\"00000000-0000-0000-0000-0000000000a1\"", sent);
            Assert.Contains("Group punch submitted", Phone.Toasts.Last());
            Assert.IsType<AddGroupPunch>(Phone.CurrentPage);
        }

        [Fact]
        public void PunchTab_SendsTheLaborCodeChosenInItsCategory()
        {
            Assert.Contains("[dialog buttons] Loading | Picking | Cancel", Open("Morning crew", "Job"));
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/TimePrivate/v1/1001/laborcategories/detail"));
            Phone.Run("tap Picking");
            Assert.Contains("[link] Picking", Phone.Run("show"));
            Phone.Run("tap Submit");
            Phone.Settle();

            Assert.Contains("\"laborCodes\":[{\"category\":\"Job\",\"code\":\"PICK\"}]", Body("POST", "/clientId/1001/punchemployeegroup"));
        }

        [Fact]
        public void NewGroup_NeedsAName_ThenSavesTheGroupAndItsPickedEmployee()
        {
            Assert.Contains("Group name is required", Open("New group", "Save"));
            Assert.DoesNotContain(TestApp.Server.Requests, r => r.Method == "POST");

            Assert.Equal("", Phone.Run("type Enter group name Night crew"));
            Phone.Run("tap Add employee");
            Phone.Settle();
            Assert.Contains("Employees: 3", Phone.Run("show"));
            Phone.Run("tap Sam Worker");
            Phone.Settle();
            Assert.Equal("Sam Worker", Vm<AddGroupViewModel>().EmployeeList.Single().FullName);

            Phone.Run("tap Save");
            Phone.Settle();
            Assert.Contains("\"groupName\":\"Nightcrew\"", Body("POST", "/savegrouppunch"));
            Assert.Contains("\"groupId\":\"00000000-0000-0000-0000-0000000000a3\",\"employeeUid\":7002", Body("POST", "/savegrouppunchemployees"));
            Assert.IsType<AddGroupPunch>(Phone.CurrentPage);
        }

        [Fact]
        public void RecentPunches_NewestFirst_AndAPunchShowsItsDetailsAndEmployees()
        {
            var list = Open("Recent punches");
            Assert.True(list.IndexOf("04:02 PM") < list.IndexOf("07:58 AM"), list);
            Assert.Contains("200 - Warehouse", list);
            Assert.Contains("Home Department", list);

            Phone.Run("tap 07:58 AM");
            Phone.Settle();
            var details = Phone.Run("show");
            Assert.Contains("Thursday, December 10, 2026", details);
            Assert.Contains("Loading", details);
            Phone.Run("tap Employees");
            Phone.Settle();
            Assert.Contains("Lee Helper", Phone.Run("show"));
            Assert.True(Vm<ViewPunchDetailsViewModel>().IsEmployeeViewSelected);
        }

        [Fact]
        public void GroupEmployees_AddOffersOnlyOthers_AndRemovingOneTakesThemOutOfTheGroup()
        {
            Open("Morning crew", "Employees", "Add employee");
            var others = Phone.Run("show");
            Assert.Contains("Employees: 1", others);
            Assert.DoesNotContain("Sam Worker", others);
            Phone.Run("tap Dana Demo");
            Phone.Settle();
            var vm = Vm<SubmitGroupPunchTabsViewModel>();
            Assert.Equal(3, vm.EmployeeList.Count);

            Phone.RunOnUi(() => vm.DeleteEmployeeCommand.ExecuteAsync(vm.EmployeeList[1])).Wait();
            Assert.Contains(TestApp.Server.Requests, r => r.Method == "DELETE" && r.Path.EndsWith("/group/00000000-0000-0000-0000-0000000000a1/employee/7003/deletegrouppunchemployee"));
            Assert.Equal(new long[] { 7002, 7001 }, vm.EmployeeList.Select(e => e.EmployeeUid));
        }

        [Fact]
        public void NewPunchWithoutEmployees_SaysSoAndSendsNothing()
        {
            Open("Recent punches", "Add new punch");
            Phone.Run("tap Submit");
            Phone.Settle();
            Assert.Equal("error: Add the employees to punch", Phone.Toasts.Last());
            Assert.DoesNotContain(TestApp.Server.Requests, r => r.Path.EndsWith("/punchemployeegroup"));
        }
    }
}
