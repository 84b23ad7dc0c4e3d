using DralaVan.Modules.CompanyNews.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.CompanyNews
{
    public class CompanyNewsTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public CompanyNewsTests()
        {
            TestApp.SignedIn();
        }

        [Fact]
        public void News_ListsAndRefreshes_ThenOpensAnArticle()
        {
            _phone.Run("goto CompanyNews");
            var vm = (CompanyNewsViewModel)_phone.CurrentPage.BindingContext;
            TestApp.WaitFor(() => vm.HasData);
            _phone.Settle();
            Assert.Equal(new[] { "Holiday schedule", "New parking rules" }, vm.Articles.Select(a => a.Title));
            Assert.Contains("New parking rules", _phone.Run("show"));

            _phone.RunOnUi(() => vm.RefreshArticlesListCommand.ExecuteAsync(null)).Wait();
            Assert.Equal(2, TestApp.Server.Requests.Count(r => r.Path.EndsWith("/clients/1001/articlelist")));

            _phone.Run("tap Holiday schedule");
            var details = (ArticleDetailsViewModel)_phone.CurrentPage.BindingContext;
            TestApp.WaitFor(() => details.Article?.Body?.Contains("January") == true);
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/articledetails/33333333-0000-0000-0000-000000000001"));
            Assert.Contains("Dec 1, 2026", _phone.Run("show"));
        }
    }
}
