using DralaVan.Modules.Paths.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.Paths
{
    public class MyPathsTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        public MyPathsTests()
        {
            TestApp.SignedIn();
        }

        [Fact]
        public void MyPaths_ShowsCurrentAndCompletedTabs_AndExplore()
        {
            _phone.Run("goto MyPaths");
            var vm = (MyPathsViewModel)_phone.CurrentPage.BindingContext;
            for (var i = 0; i < 100 && !vm.IsMyPathsViewVisible; i++)
                Thread.Sleep(100);
            _phone.Settle();
            Assert.Equal(new[] { "Leading Remote Teams" }, vm.InProgressCollections.Select(c => c.CollectionName));
            Assert.True(vm.IsContentAreaVisible);
            Assert.Contains("Leading Remote Teams", _phone.Run("show"));

            vm.CompletedTabCommand.Execute(null);
            Assert.Equal(new[] { "Time Management" }, vm.CompletedUserCollections.Select(c => c.CollectionName));
            Assert.True(vm.IsCompletedContentAreaVisible);
            Assert.False(vm.IsContentAreaVisible);

            vm.OnExploreTappedCommand.Execute(null);
            for (var i = 0; i < 100 && !vm.IsIEManagerViewVisible; i++)
                Thread.Sleep(100);
            Assert.False(vm.IsMyPathsViewVisible);
            Assert.Equal(new[] { "First-Time Manager" }, vm.ManagerNonToolkitContent.Select(c => c.CollectionName));
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/collections/mobile/v2/initialexperience"));
        }
    }
}
