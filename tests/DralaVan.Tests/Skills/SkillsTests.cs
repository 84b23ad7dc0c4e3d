using DralaVan.Modules.Skills.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.Skills
{
    public class SkillsTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public SkillsTests()
        {
            // The state sign-in leaves: session, credentials, the employee's client and person.
            var appUtil = _phone.Services.GetRequiredService<IAppUtil>();
            appUtil.Credentials = new AccessCredentials { AccessToken = "token" };
            appUtil.IsValidSession = true;
            appUtil.SelectedClient = new ClientModel { ClientId = 1001, CompanyId = 100, EmployeeUid = 7001 };
            appUtil.PersonId = "7001";
            appUtil.UserInfo ??= new UserInfo { FirstName = "Dana" };
            _phone.Run("goto //Login");
            TestApp.Server.ClearRequests();
        }

        [Fact]
        public void Skills_ListedEditedAddedAndSaved()
        {
            _phone.Run("goto Skills");
            var skills = (SkillsViewModel)_phone.CurrentPage.BindingContext;
            TestApp.WaitFor(() => skills.PersonSkills?.Count > 0);
            _phone.Settle();
            Assert.Contains("Payroll Processing", _phone.Run("show"));
            Assert.True(skills.IsWorkflowEnabled);
            Assert.Equal(Guid.Parse("3f2b8c1e-5d4a-4e7b-9c21-7a6d0e4f1b22"), skills.SkillsWorkflowInstanceUid);

            skills.EditSkillsTappedCommand.Execute(null);
            TestApp.WaitFor(() => _phone.CurrentPage.BindingContext is EditSkillsViewModel);
            _phone.Settle();
            var edit = (EditSkillsViewModel)_phone.CurrentPage.BindingContext;
            Assert.Equal(2, edit.PersonSkills.Count);
            Assert.False(edit.IsSaveEnabled);

            // Delete one skill, then add one from the related skills.
            edit.CheckBoxTappedCommand.Execute(edit.PersonSkills.First(s => s.Name == "Customer Service"));
            edit.DeleteSkillsTappedCommand.Execute(null);
            Assert.True(edit.IsSaveEnabled);
            edit.AddSkillsTappedCommand.Execute(null);
            TestApp.WaitFor(() => _phone.CurrentPage.BindingContext is AddSkillsViewModel a && a.RelatedSkills.Count > 0);
            _phone.Settle();
            var add = (AddSkillsViewModel)_phone.CurrentPage.BindingContext;
            Assert.Equal(new[] { "Tax Compliance", "Spreadsheets" }, add.RelatedSkills.Select(s => s.Name));
            add.CheckBoxTappedCommand.Execute(add.RelatedSkills[0]);
            add.AddTappedCommand.Execute(null);
            TestApp.WaitFor(() => _phone.CurrentPage.BindingContext is EditSkillsViewModel);
            _phone.Settle();
            Assert.Equal(new[] { "Payroll Processing", "Tax Compliance" }, edit.PersonSkills.Select(s => s.Name));

            edit.SaveSkillsTappedCommand.Execute(null);
            TestApp.WaitFor(() => _phone.CurrentPage.BindingContext is SkillsViewModel);
            _phone.Settle();
            var sent = TestApp.Server.Requests.Single(r => r.Method == "POST" && r.Path.EndsWith("/company/100/person/7001/skills"));
            Assert.Contains("\"id\":\"103\"", sent.Body.Replace(" ", ""));
            Assert.DoesNotContain("\"id\":\"102\"", sent.Body.Replace(" ", ""));
            Assert.True(skills.IsSkillsSaveSuccess);
        }
    }
}
