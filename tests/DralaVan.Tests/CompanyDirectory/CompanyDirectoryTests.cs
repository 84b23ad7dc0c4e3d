using DralaVan.Modules.CompanyDirectory.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.CompanyDirectory
{
    public class CompanyDirectoryTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public CompanyDirectoryTests()
        {
            TestApp.SignedIn();
        }

        [Fact]
        public void Directory_ListsAndSearches_ThenProfileCallsAndMails()
        {
            _phone.Run("goto CompanyDirectory");
            var vm = (CompanyDirectoryViewModel)_phone.CurrentPage.BindingContext;
            TestApp.WaitFor(() => vm.HasCompanyDirectoryData);
            _phone.Settle();
            Assert.Equal(new[] { "Dana Demo", "Sam Worker" }, vm.DirectoryListItems.Select(e => e.FullName));
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/directory/companies/100/employees") && r.Query.Contains("pageNumber=1"));

            _phone.Run("tap Search");
            _phone.Run("type Search directory sam");
            TestApp.WaitFor(() => vm.IsSearchResultsVisible);
            Assert.Equal("Sam Worker", Assert.Single(vm.SearchResults).FullName);
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/employees/search") && r.Query.Contains("searchTerm=sam"));

            _phone.RunOnUi(() => { vm.ViewDirectoryListDetails.Execute(vm.SearchResults[0]); return 0; });
            _phone.Settle();
            var profile = (EmployeeProfileViewModel)_phone.CurrentPage.BindingContext;
            TestApp.WaitFor(() => profile.HasEmployeeData);
            _phone.Settle();
            Assert.Equal("WH - Warehouse", profile.Department);
            Assert.Equal("555-987-6543 Ext 42", profile.WorkPhoneDisplay);

            _phone.Run("tap 555-987-6543 Ext 42");
            _phone.Run("tap sam.worker@example.com");
            Assert.Contains("tel:+15559876543", _phone.Device.OpenedUrls);
            Assert.Contains("mailto:sam.worker@example.com", _phone.Device.OpenedUrls);
        }
    }
}
