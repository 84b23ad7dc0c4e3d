using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Tests.Start;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.CompanyEngagement
{
    public class EngageTests
    {
        private static Phone Phone => TestApp.Phone;
        private static RunningApiServer Server => TestApp.Server;

        /// <summary>Signs in as the sample user and opens the Engage tab, waiting for the feed to load.</summary>
        private static string OpenFeed()
        {
            Phone.Run("goto //Login");
            Phone.Run("type User name demo");
            Phone.Run("tap Continue");
            Phone.Run("type Password secret");
            Phone.Run("tap Sign in");
            Server.ClearRequests();
            Phone.Run("goto //MainTabBar/CompanyEngagement");
            for (var i = 0; i < 200 && Phone.RunOnUi(() => (Phone.CurrentPage?.BindingContext as CompanyEngagementViewModel)?.FeedPost.Count ?? 0) == 0; i++)
                Thread.Sleep(25);
            Phone.Settle();
            return Phone.Run("show");
        }

        private static RecordedRequest Sent(string method, string pathEnd) =>
            Server.Requests.LastOrDefault(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void EngageTab_ShowsTheCompanyFeedWithReactionsAndComments()
        {
            var screen = OpenFeed();

            Assert.IsType<Modules.CompanyEngagement.Views.CompanyEngagement>(Phone.CurrentPage);
            Assert.Contains("Welcome to Engage", screen);
            Assert.Contains("Holiday schedule", screen);
            var post = Phone.RunOnUi(() => ((CompanyEngagementViewModel)Phone.CurrentPage.BindingContext).FeedPost[0]);
            // 2 hearts + 1 like, none of them the user's; one comment.
            Assert.Equal(("3", "1 Comment"), (post.FormattedReactionsCountText, post.FormattedCommentCountText));
            Assert.NotNull(Sent("GET", "/feeds/v1/Feeds/clients/1001/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e01/posts"));
        }

        [Fact]
        public void PostDetails_ShowsCommentsAndSendsANewComment()
        {
            OpenFeed();
            Phone.Run("tap Welcome to Engage");
            Phone.Settle();

            Assert.IsType<FeedPostDetails>(Phone.CurrentPage);
            Assert.Contains("Glad to be here!", Phone.Run("show"));
            Phone.Run("type Comment Nice!");
            Phone.Run("tap Send");
            Phone.Settle();

            var sent = Sent("POST", "/posts/7a1c2d3e-4f50-4a6b-8c7d-9e0f1a2b3c01/comments");
            Assert.NotNull(sent);
            Assert.Contains("Nice!", sent.Body);
            Assert.Contains("Nice!", Phone.Run("show"));
            Phone.Run("back");
        }

        [Fact]
        public void CreatePost_SendsThePostToTheCompanyFeed()
        {
            OpenFeed();
            Phone.Run("tap Create Post");
            Phone.Settle();
            Assert.IsType<CreateEditFeedPost>(Phone.CurrentPage);
            Phone.Run("type Title Team lunch");
            Phone.Run("type Text Friday at noon");
            Phone.Run("tap Post");
            Phone.Settle();

            var sent = Sent("POST", "/feeds/v1/Posts/clients/1001/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e01");
            Assert.NotNull(sent);
            Assert.Contains("Team lunch", sent.Body);
            Assert.IsType<Modules.CompanyEngagement.Views.CompanyEngagement>(Phone.CurrentPage);
        }
    

        [Fact]
        public void PinnedNews_ShowsThePinnedPostsOfTheCompanyFeed()
        {
            OpenFeed();
            Phone.Run("tap Pinned News");
            for (var i = 0; i < 200 && !Phone.RunOnUi(() => (Phone.CurrentPage?.BindingContext as PinnedNewsViewModel)?.HasData ?? false); i++)
                Thread.Sleep(25);
            Phone.Settle();

            Assert.IsType<PinnedNews>(Phone.CurrentPage);
            var sent = Sent("GET", "/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e01/posts");
            Assert.Contains("PinnedOnly=true", sent.Query);
            Assert.Contains("Open enrollment", Phone.Run("show"));
            Phone.Run("back");
        }
    

        [Fact]
        public void PostReactions_ListWhoReactedUnderATabPerReactionType()
        {
            OpenFeed();
            Phone.Run("tap Welcome to Engage");
            Phone.Settle();
            Phone.Run("tap Reactions: 3");
            for (var i = 0; i < 200 && (Phone.RunOnUi(() => (Phone.CurrentPage?.BindingContext as PostReactionDetailedViewModel)?.TabList?.Count) ?? 0) == 0; i++)
                Thread.Sleep(25);
            Phone.Settle();

            Assert.IsType<PostReactionDetailed>(Phone.CurrentPage);
            var vm = (PostReactionDetailedViewModel)Phone.CurrentPage.BindingContext;
            // Two reaction types: an "All 3" tab first, then the types by count.
            Assert.Equal(new[] { "All 3", "2", "1" }, Phone.RunOnUi(() => vm.TabList.Select(t => t.Count).ToArray()));
            Assert.Contains("Alex Kim", Phone.Run("show"));
            Assert.NotNull(Sent("GET", "/posts/7a1c2d3e-4f50-4a6b-8c7d-9e0f1a2b3c01/reactions/details"));
            Phone.Run("back");
            Phone.Run("back");
        }
    

        [Fact]
        public void ArchivedGroups_ListsTheArchivedGroupsByName()
        {
            OpenFeed();
            var gone = Phone.Run("goto ArchivedGroups"); Assert.True(gone == "", gone);
            for (var i = 0; i < 200 && (Phone.RunOnUi(() => (Phone.CurrentPage?.BindingContext as ArchivedGroupsViewModel)?.ArchivedGroupList?.Count) ?? 0) == 0; i++)
                Thread.Sleep(25);
            Phone.Settle();

            Assert.IsType<ArchivedGroupsPage>(Phone.CurrentPage);
            var names = Phone.RunOnUi(() => ((ArchivedGroupsViewModel)Phone.CurrentPage.BindingContext).ArchivedGroupList.Select(g => g.Name).ToArray());
            Assert.Equal(new[] { "Book Club", "Summer Picnic 2026" }, names);
            Assert.Contains("Archived on Jun 30, 2026", Phone.Run("show"));

            Phone.Run("type Search book");
            Assert.Equal(new[] { "Book Club" }, Phone.RunOnUi(() => ((ArchivedGroupsViewModel)Phone.CurrentPage.BindingContext).ArchivedGroupList.Select(g => g.Name).ToArray()));
            Phone.Run("back");
        }
    

        [Fact]
        public void DeletePost_FromTheOptionsSheet_RemovesThePost()
        {
            OpenFeed();
            Phone.Run("tap Options");
            Phone.Run("tap Delete Post");
            Phone.Run("tap Delete");
            Phone.Settle();

            Assert.NotNull(Sent("DELETE", "/feeds/v1/Posts/clients/1001/posts/7a1c2d3e-4f50-4a6b-8c7d-9e0f1a2b3c01"));
            Assert.DoesNotContain("Welcome to Engage", Phone.Run("show"));
        }
    }
}
