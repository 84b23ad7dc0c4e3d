using System.Runtime.CompilerServices;
using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.Recognition.ViewModels;
using DralaVan.Modules.Recognition.Views;
using DralaVan.Shared.Config;
using DralaVan.Shared.Models.Recognition;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.Recognition
{
    public class RecognitionTests
    {
        private static Phone Phone => TestApp.Phone;
        private static RunningApiServer Server => TestApp.Server;

        private static string Run(string command)
        {
            var answer = Phone.Run(command);
            Assert.True(answer == "" || answer.StartsWith("=="), answer + "\n" + Phone.Run("show"));
            // The view models load after the page appears; their answers may take longer than a settle.
            Thread.Sleep(300);
            Phone.Settle();
            return Phone.Run("show");
        }

        private static string Open()
        {
            Phone.Run("goto //Login");
            Server.ClearRequests();
            return Run("goto Recognitions");
        }

        private static string Body(string operation) => Server.Requests.LastOrDefault(r => r.OperationName == operation)?.Body;

        private static string DataFolder(string name, [CallerFilePath] string file = null) => Path.Combine(Path.GetDirectoryName(file), "data", name);

        private static T ViewModel<T>() => Phone.RunOnUi(() => (T)Phone.CurrentPage.BindingContext);

        [Fact]
        public void Recognitions_ListsRecognitionsWithBadgesAndCounts()
        {
            var screen = Open();

            Assert.Equal(2, ViewModel<RecognitionsViewModel>().RecognitionsList.Count);
            Assert.Contains("Sam Worker", screen);
            Assert.Contains("Team Player", screen);
            Assert.Contains("\"Thanks for covering the weekend shift.\"", screen);
            Assert.Contains("By Dana Demo", screen);
            Assert.Contains("2 • Comment", screen);
            Assert.Contains("\"offset_recognitions\":0", Body("GetAllRecognitionInfo"));
        }

        [Fact]
        public void Filter_Me_AsksForTheUsersRecognitionsOnly()
        {
            Open();
            var vm = ViewModel<RecognitionsViewModel>();

            Phone.RunOnUi(() => vm.SelectedFilter = "Me");
            Thread.Sleep(300);
            Phone.Settle();

            Assert.Contains("\"recipientIsMe\":true", Body("GetAllRecognitionInfo"));
            Assert.Contains("\"recipientIsMyTeams\":null", Body("GetAllRecognitionInfo"));
        }

        [Fact]
        public void Like_SendsTheMutationAndCountsTheLike()
        {
            Open();
            var vm = ViewModel<RecognitionsViewModel>();
            var first = vm.RecognitionsList[0];

            Phone.RunOnUi(() => vm.LikeCommand.ExecuteAsync(first));
            Phone.Settle();

            Assert.Contains("\"pk\":501", Body("LikeRecognition"));
            Assert.Equal((true, 4), (first.IsLikedByUser, first.LikesCount));
        }

        [Fact]
        public void Details_ShowTheRecognitionAndItsComments()
        {
            Open();
            var screen = Run("tap Thanks for covering the weekend shift.");

            Assert.IsType<RecognitionDetailView>(Phone.CurrentPage);
            Assert.Contains("\"pk\":501", Body("GetRecognitions"));
            Assert.Contains("Sam Worker", screen);
            Assert.Contains("Well deserved!", screen);
            Assert.Contains("Thank you, Sam.", screen);
            // Only the user's own comment can be deleted.
            Assert.Equal(new[] { false, true }, ViewModel<RecognitionDetailViewModel>().Comments.Select(c => c.IsCommentCreator));
        }

        [Fact]
        public void Details_AddAComment_SendsIt()
        {
            Open();
            Run("tap Thanks for covering the weekend shift.");
            Run("type Add a comment Nice work");
            Run("tap Add a comment");

            Assert.Contains("\"pk\":501,\"comment\":\"Nice work\"", Body("CreateRecognitionComment"));
        }

        [Fact]
        public void Details_DeleteOwnComment_AfterConfirming()
        {
            Open();
            Run("tap Thanks for covering the weekend shift.");
            Assert.Contains("Are you sure you want to delete this comment?", Run("tap Delete"));
            var screen = Run("tap Delete");

            Assert.Contains("\"recognitionPk\":501,\"commentPk\":\"3f2b8c1e-1a2b-4c3d-8e9f-000000000602\"", Body("DeleteRecognitionComment"));
            Assert.DoesNotContain("Thank you, Sam.", screen);
        }

        [Fact]
        public void GiveRecognition_SearchAPersonChooseABadgeAndSend()
        {
            Open();
            var screen = Run("tap Give Recognition");
            Assert.Contains("Above and Beyond", screen);
            var vm = ViewModel<GiveRecognitionViewModel>();

            // The search bar opens the person search when its search is sent.
            Phone.RunOnUi(() => vm.SearchEmployeesCommand.ExecuteAsync(null));
            Phone.Settle();
            Run("type Select a person Sam");
            Assert.Contains("\"search\":\"Sam\"", Body("GetUsersAndTeams"));
            Run("tap Sam Worker");
            Run("tap Team Player");
            screen = Run("type Write a message Thanks for the help");
            Assert.Contains("Sam Worker", screen);
            Assert.Contains("[button] Give recognition", screen);
            Assert.DoesNotContain("(disabled)", screen);

            screen = Run("tap Give recognition");

            Assert.Contains("\"badge\":1,\"content\":\"Thanks for the help\",\"recipientIds\":[7002],\"teamIds\":[],\"quiet\":false,\"notifyManager\":true,\"notifyTeamMembers\":false", Body("createRecognition"));
            Assert.IsType<Recognitions>(Phone.CurrentPage);
            Assert.Contains("Recognition posted", screen);
        }

        /// <summary>Opens GiveRecognitionView with Sam Worker picked (as the person search hands him back) and a badge chosen.</summary>
        private static GiveRecognitionViewModel GiveToSam()
        {
            Open();
            Run("tap Give Recognition");
            var vm = ViewModel<GiveRecognitionViewModel>();
            Phone.RunOnUi(() => { vm.ApplyQueryAttributes(new Dictionary<string, object> { { "SelectedUser", new Profile { Pk = 7002, FirstName = "Sam", LastName = "Worker" } } }); return 0; });
            Run("tap Team Player");
            return vm;
        }

        [Fact]
        public void GiveRecognition_WithoutAMessage_CannotBeSent()
        {
            var vm = GiveToSam();
            var screen = Run("type Write a message    ");

            Assert.Contains("[button] Give recognition (disabled)", screen);
            Phone.RunOnUi(() => vm.GiveRecognitionCommand.ExecuteAsync(null));
            Phone.Settle();
            Assert.Null(Body("createRecognition"));
        }

        [Fact]
        public void TalentDevelopment_LeadsToRecognition()
        {
            Phone.Run("goto //Login");
            Phone.Run("type User name demo");
            Phone.Run("tap Continue");
            Phone.Run("type Password secret");
            var screen = Run("goto TalentDevelopmentView");
            Assert.Contains("[button] Reviews", screen);

            Run("tap Recognition");

            Assert.IsType<Recognitions>(Phone.CurrentPage);
        }
    

        [Fact]
        public void GiveRecognition_Failing_SaysItWasNotPostedAndStays()
        {
            using var server = ApiServerHost.Start(0, null, DataFolder("GiveFails"), ApiServerHost.DefaultDataFolder);
            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            var talentUrl = config.TalentGraphQLUrl;
            config.TalentGraphQLUrl = server.BaseUrl + "/graphql";
            try
            {
                GiveToSam();
                Run("type Write a message Thanks");
                var screen = Run("tap Give recognition");

                Assert.Contains("error: Recognition not posted", screen);
                Assert.IsType<GiveRecognitionView>(Phone.CurrentPage);
            }
            finally { config.TalentGraphQLUrl = talentUrl; }
        }
    }
}
