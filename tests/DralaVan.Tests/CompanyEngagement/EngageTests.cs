using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Modules.CompanyEngagement.Views;
using DralaVan.Tests.Start;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Config;
using Microsoft.Extensions.DependencyInjection;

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
            Server.ClearRequests();
            Phone.Run("goto //MainTabBar/Engage");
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
            Assert.Contains("2 Comments", Phone.Run("show"));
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

            // A refresh that finds no archived group any more shows the message, not the old groups.
            using (var empty = ApiServerHost.Start(0, null, Path.Combine(AppContext.BaseDirectory, "CompanyEngagement", "data", "NoArchivedGroups"), ApiServerHost.DefaultDataFolder))
            {
                var config = Phone.Services.GetRequiredService<IAppConfiguration>();
                var apimUrl = config.ApimUrl;
                config.ApimUrl = empty.BaseUrl;
                try { Phone.Run("refresh"); Phone.Settle(); }
                finally { config.ApimUrl = apimUrl; }
            }
            var screen = Phone.Run("show");
            Assert.DoesNotContain("Book Club", screen);
            Assert.Contains("There are no archived groups to show.", screen);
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
    

        private static T Vm<T>() where T : class => Phone.RunOnUi(() => Phone.CurrentPage?.BindingContext as T);

        private static void WaitFor(Func<bool> done)
        {
            for (var i = 0; i < 200 && !Phone.RunOnUi(done); i++)
                Thread.Sleep(25);
            Phone.Settle();
        }

        [Fact]
        public void Group_OpensFromTheEngageTab_WithItsFeedAboutAndMembers()
        {
            OpenFeed();
            WaitFor(() => (Phone.CurrentPage?.BindingContext as CompanyEngagementViewModel)?.Groups.Count > 0);
            Assert.Equal("", Phone.Run("tap Running Club"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as GroupFeedViewModel)?.HasData ?? false);
            Assert.IsType<GroupFeed>(Phone.CurrentPage);
            Assert.Contains("Saturday 10k", Phone.Run("show"));
            Assert.NotNull(Sent("GET", "/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e11/posts"));

            // The header's kebab: the group's options.
            var groupFeed = Vm<GroupFeedViewModel>();
            Phone.RunOnUi(() => { groupFeed.ActionMainCommand.Execute(null); return 0; });
            Assert.Equal("", Phone.Run("tap About group"));
            WaitFor(() => Sent("GET", "/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e11") != null);
            Assert.IsType<AboutGroup>(Phone.CurrentPage);
            Assert.Contains("Weekly runs after work", Phone.Run("show"));

            Assert.Equal("", Phone.Run("tap View members"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as ViewMembersViewModel)?.HasData ?? false);
            Assert.IsType<MembersControl>(Phone.CurrentPage);
            Assert.Contains("Sam Worker", Phone.Run("show"));
            Phone.Run("back"); Phone.Run("back"); Phone.Run("back");
        }

        [Fact]
        public void CreateGroup_WithPickedMembers_SendsTheNewGroup()
        {
            OpenFeed();
            Assert.Equal("", Phone.Run("tap Create Group"));
            Assert.IsType<CreateGroup>(Phone.CurrentPage);
            Assert.Equal("disabled", Phone.Run("tap Next"));
            Phone.Run("type Group name Chess Club");
            Assert.Equal("", Phone.Run("tap Next"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as AddGroupMembersViewModel)?.HasGroupMembers ?? false);
            Assert.IsType<AddGroupMembers>(Phone.CurrentPage);
            Assert.Equal("", Phone.Run("tap Sam Worker"));
            Assert.Equal("", Phone.Run("tap Next"));
            Phone.Settle();
            Assert.IsType<SelectedGroupMembers>(Phone.CurrentPage);
            Assert.Equal("", Phone.Run("tap Create"));
            Phone.Settle();

            var sent = Sent("POST", "/feeds/v1/Feeds/clients/1001");
            Assert.Contains("\"name\":\"Chess Club\"", sent.Body);
            Assert.Contains("\"selectedUserIds\":[\"0a000000-0000-0000-0000-000000007002\"]", sent.Body);
            Assert.IsType<Modules.CompanyEngagement.Views.CompanyEngagement>(Phone.CurrentPage);
        }

        [Fact]
        public void GroupOwner_ChangesTheMembers_SendsOnlyWhoIsAddedAndWhoIsRemoved()
        {
            OpenFeed();
            WaitFor(() => (Phone.CurrentPage?.BindingContext as CompanyEngagementViewModel)?.Groups.Count > 0);
            Phone.Run("tap Running Club");
            WaitFor(() => (Phone.CurrentPage?.BindingContext as GroupFeedViewModel)?.HasData ?? false);
            var groupFeed = Vm<GroupFeedViewModel>();
            Phone.RunOnUi(() => { groupFeed.ActionMainCommand.Execute(null); return 0; });
            Assert.Equal("", Phone.Run("tap View members"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as ViewMembersViewModel)?.HasData ?? false);
            Assert.Equal("", Phone.Run("tap Add or remove members"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as AddGroupMembersViewModel)?.HasGroupMembers ?? false);

            // Dana and Sam are in the group: Sam is taken off, Jordan put on.
            Assert.Equal("", Phone.Run("tap Sam Worker"));
            Assert.Equal("", Phone.Run("tap Jordan Lee"));
            Assert.Equal("", Phone.Run("tap Next"));
            Phone.Settle();
            Assert.Equal("", Phone.Run("tap Save"));
            WaitFor(() => Phone.CurrentPage is MembersControl);

            var sent = Sent("PUT", "/feeds/v1/Users/company/100/client/1001/feed/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e11/members");
            Assert.Contains("\"userIdsToAddToGroup\":[\"0a000000-0000-0000-0000-000000005002\"]", sent.Body);
            Assert.Contains("\"userIdsToRemoveFromGroup\":[\"0a000000-0000-0000-0000-000000007002\"]", sent.Body);
            Assert.IsType<MembersControl>(Phone.CurrentPage);
        }

        [Fact]
        public void Filters_ShowOnlyTheChosenPostTypes()
        {
            OpenFeed();
            Assert.Equal("", Phone.Run("tap Filters"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as FiltersViewModel)?.HasPostTypes ?? false);
            Assert.IsType<Filters>(Phone.CurrentPage);
            Assert.Equal("", Phone.Run("tap Company News"));
            Assert.Equal("", Phone.Run("tap Apply"));
            WaitFor(() => Sent("GET", "/feeds/v2/Feeds/companies/100/clients/1001/feeds/posts") != null);

            Assert.Contains("type=2", Sent("GET", "/feeds/v2/Feeds/companies/100/clients/1001/feeds/posts").Query);
            var screen = Phone.Run("show");
            Assert.Contains("Holiday schedule", screen);
            Assert.DoesNotContain("Welcome to Engage", screen);
            var feed = Vm<CompanyEngagementViewModel>();
            Phone.RunOnUi(() => feed.PostTypeFilter = "");
        }

        [Fact]
        public void UpcomingCelebrations_ListBirthdaysAndAnniversariesByMonth()
        {
            OpenFeed();
            Assert.Equal("", Phone.Run("tap Celebrations"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as UpcomingCelebrationsViewModel)?.CurrentGroupedCelebrations.Count > 0);
            Assert.IsType<UpcomingCelebrations>(Phone.CurrentPage);
            var celebrations = Vm<UpcomingCelebrationsViewModel>();
            var groups = Phone.RunOnUi(() => celebrations.CurrentGroupedCelebrations.Select(g => g.Title).ToArray());
            Assert.Equal(new[] { "December 2026", "January 2027" }, groups);
            Assert.Contains("Sam Worker", Phone.Run("show"));

            Assert.Equal("", Phone.Run("tap Anniversaries"));
            WaitFor(() => celebrations.CurrentGroupedCelebrations.Count == 1);
            Assert.Contains("includeAnniversaries=True&includeBirthdays=False", Sent("GET", "/celebrations").Query);
            Assert.Contains("Jordan Lee", Phone.Run("show"));
            Phone.Run("back");
        }

        [Fact]
        public void Attachment_OpensInThePreview()
        {
            // The sample attachment's address names the stand-in's usual port: a second stand-in
            // answers the feed calls with that address pointed at itself.
            var folder = Directory.CreateTempSubdirectory().FullName;
            using var server = ApiServerHost.Start(0, null, folder, ApiServerHost.DefaultDataFolder);
            const string posts = "GET/feeds/v1/Feeds/clients/_/feeds/_/posts.json";
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, posts)));
            File.WriteAllText(Path.Combine(folder, posts), File.ReadAllText(Path.Combine(ApiServerHost.DefaultDataFolder, posts)).Replace("http://127.0.0.1:5080", server.BaseUrl));
            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            var apimUrl = config.ApimUrl;
            config.ApimUrl = server.BaseUrl;
            try
            {
                OpenFeed();
                Phone.Run("tap Holiday schedule");
                Phone.Settle();
                Assert.Equal("", Phone.Run("tap holiday-schedule.png"));
                WaitFor(() => (Phone.CurrentPage?.BindingContext as PreviewImageOrPdfFileViewModel)?.IsDocumentLoaded ?? false);

                Assert.IsType<PreviewImageOrPdfFile>(Phone.CurrentPage);
                var vm = Vm<PreviewImageOrPdfFileViewModel>();
                Assert.True(vm.IsImage);
                Assert.True(File.Exists(vm.FileUrl));
                Assert.Contains(server.Requests, r => r.Path == "/feeds/v1/file/attachments/8c1d2e3f-5061-4b7c-9d8e-0f1a2b3c4d31");
                Phone.Run("back"); Phone.Run("back");
            }
            finally { config.ApimUrl = apimUrl; }
        }

        /// <summary>Opens the first reaction choice on screen, picks the reaction and returns what was sent for the company feed's post.</summary>
        private static string React(string reaction, string postId)
        {
            Assert.Equal("", Phone.Run("tap React"));
            Assert.Equal("", Phone.Run("tap " + reaction));
            Phone.Settle();
            return Sent("POST", $"/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e01/posts/{postId}/react")?.Body;
        }

        [Fact]
        public void React_InTheFeedAndInThePostDetails_SendsThePostAndTheReaction()
        {
            OpenFeed();
            var feed = Vm<CompanyEngagementViewModel>();
            var welcome = Phone.RunOnUi(() => feed.FeedPost[0]);

            Assert.Contains("\"reactionTypeId\":2", React("Love", "7a1c2d3e-4f50-4a6b-8c7d-9e0f1a2b3c01"));
            // 2 hearts and 1 like, and now the user's love.
            Assert.Contains("You and 3 others", Phone.Run("show"));

            Phone.Run("tap Holiday schedule");
            Phone.Settle();
            Assert.Contains("\"reactionTypeId\":3", React("Celebrate", "7a1c2d3e-4f50-4a6b-8c7d-9e0f1a2b3c02"));
            Assert.Contains("Reactions: You", Phone.Run("show"));
            // Back on the feed, its posts come from the server again.
            Phone.Run("back");
            WaitFor(() => feed.FeedPost.Count > 0 && feed.FeedPost[0] != welcome);
        }

        [Fact]
        public void ArchivedGroup_OpensItsFeed_AndIsUnarchived()
        {
            OpenFeed();
            Assert.Equal("", Phone.Run("tap Archived Groups"));
            WaitFor(() => (Phone.CurrentPage?.BindingContext as ArchivedGroupsViewModel)?.ArchivedGroupList?.Count > 0);
            Assert.Equal("", Phone.Run("tap Book Club"));
            Phone.Settle();
            Assert.IsType<GroupFeed>(Phone.CurrentPage);
            Assert.True(Vm<GroupFeedViewModel>().IsArchivedGroup);
            Assert.Contains("IncludeInactiveFeed=True", Sent("GET", "/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e22/posts").Query);

            // An archived group's post is read-only: no React, no comment box.
            Phone.Run("tap Welcome to Engage");
            Phone.Settle();
            var post = Phone.Run("show");
            Assert.Contains("Glad to be here!", post);
            Assert.DoesNotContain(post.Split('\n'), line => line.Trim() == "[button] React");
            Assert.DoesNotContain("[entry] Comment", post);
            Phone.Run("back");

            Assert.Equal("", Phone.Run("tap Unarchive"));
            WaitFor(() => Phone.CurrentPage is ArchivedGroupsPage);
            Assert.NotNull(Sent("PUT", "/feeds/v1/Feeds/clients/1001/feeds/3f2b6c1e-0a4d-4c1b-9e7a-1a2b3c4d5e22/archive/False"));
            Assert.IsType<ArchivedGroupsPage>(Phone.CurrentPage);
            Phone.Run("back");
        }
    }
}
