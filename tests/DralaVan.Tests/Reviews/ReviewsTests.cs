using System.Runtime.CompilerServices;
using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.Reviews.ViewModels;
using DralaVan.Modules.Reviews.Views;
using DralaVan.Shared.Config;
using DralaVan.Shared.ViewModels;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.Reviews
{
    public class ReviewsTests
    {
        private static Phone Phone => TestApp.Phone;
        private static RunningApiServer Server => TestApp.Server;

        private static string DataFolder(string name, [CallerFilePath] string file = null) => Path.Combine(Path.GetDirectoryName(file), "data", name);

        /// <summary>Points the app's GraphQL at a second stand-in that lays the named folder over the sample data.</summary>
        private static void WithServer(string folder, Action<RunningApiServer> test)
        {
            using var server = ApiServerHost.Start(0, null, DataFolder(folder), ApiServerHost.DefaultDataFolder);
            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            var talentUrl = config.TalentGraphQLUrl;
            config.TalentGraphQLUrl = server.BaseUrl + "/graphql";
            try { test(server); }
            finally { config.TalentGraphQLUrl = talentUrl; }
        }

        private static string Open(params string[] taps)
        {
            Phone.Run("goto //Login");
            Server.ClearRequests();
            Phone.Run("goto Reviews");
            Loaded();
            foreach (var tap in taps)
            {
                var tapped = Phone.Run("tap " + tap);
                Assert.True(tapped == "", tapped + "\n" + Phone.Run("show"));
                Loaded();
            }
            return Phone.Run("show");
        }

        /// <summary>Waits while the page's view model loads (its answers may take longer than a settle).</summary>
        private static void Loaded()
        {
            for (var i = 0; i < 200 && Phone.RunOnUi(() => Phone.CurrentPage?.BindingContext is ViewModelBase { IsBusy: true }); i++)
                Thread.Sleep(25);
            Phone.Settle();
        }

        private static ReviewDetailsViewModel Details => (ReviewDetailsViewModel)Phone.CurrentPage.BindingContext;

        private static RecordedRequest Sent(string operation) => Server.Requests.LastOrDefault(r => r.OperationName == operation);

        private static T Find<T>(Func<T, bool> match) where T : Element => Phone.RunOnUi(() =>
            ((IVisualTreeElement)Phone.CurrentPage).GetVisualTreeDescendants().OfType<T>().First(match));

        [Fact]
        public void Overview_ShowsHowManyReviewsWaitForTheUser()
        {
            var screen = Open();

            var vm = (ReviewsViewModel)Phone.CurrentPage.BindingContext;
            Assert.Equal((1, 1, true), (vm.EmployeeInputCount, vm.ManagerInputCount, vm.IsManager));
            Assert.Contains("Employee reflection", screen);
            Assert.Contains("\"forUserPk\":7001", Sent("getReviewOverview").Body);
        }

        [Fact]
        public void ReviewsList_ShowsTheReviewsOfTheChosenState()
        {
            var screen = Open("Employee reflection");

            Assert.IsType<ReviewsList>(Phone.CurrentPage);
            Assert.Contains("2026 Mid-year review", screen);
            Assert.Contains("\"forUserPk\":7001", Sent("employeeInput").Body);
        }

        [Fact]
        public void ReviewDetails_ShowsSectionsQuestionsAndAnswers()
        {
            var screen = Open("Employee reflection", "2026 Mid-year review");

            Assert.IsType<ReviewDetailsView>(Phone.CurrentPage);
            Assert.Contains("\"reviewPk\":501", Sent("review_details").Body);
            Assert.Equal(3, Details.Sections.Count);
            Assert.Contains("What went well?", screen);
            Assert.Contains("We moved the warehouse on time.", screen);
            Assert.Contains("Riley Peer", screen);
            Assert.Contains("1 question can't be answered in the app", screen);
        }

        [Fact]
        public void AnswersAreSaved()
        {
            Open("Employee reflection", "2026 Mid-year review");

            Phone.Run("type EmployeeInput We shipped the new tool.");
            Phone.Run("tap Leadership");
            Phone.Run("tap Save");
            Assert.Contains("The review was saved.", Phone.Run("show"));
            Phone.Run("tap OK");

            var body = Sent("saveSnapshotAnswers").Body;
            Assert.Contains("\"item\":101,\"answer\":\"We shipped the new tool.\"", body);
            Assert.Contains("\"item\":104,\"answer\":null,\"answerDataType\":null,\"choices\":[{\"option\":1041}]", body);
        }

        [Fact]
        public void OpeningAndFocusingAComment_KeepsNoAnswerToSave()
        {
            Open("Employee reflection", "2026 Mid-year review");
            var comment = Find<Editor>(e => e.AutomationId == "CommentInput" && e.Text == "Helped the new hires.");

            Phone.RunOnUi(() => comment.Focus());
            Phone.Settle();

            Assert.Empty(Details.AnswerData);
        }

        [Fact]
        public void YesNoAnswer_ShowsTheQuestionsOwnTextsAndSendsTheTappedOne()
        {
            // Question 102 answers "Met them" / "Not yet" rather than Yes / No.
            var screen = Open("Employee reflection", "2026 Mid-year review");
            Assert.Contains("[radio  ] Met them", screen);

            Phone.Run("tap Met them");
            Phone.Run("tap Save");
            Phone.Run("tap OK");

            Assert.Contains("{\"item\":102,\"answer\":1", Sent("saveSnapshotAnswers").Body);
        }

        [Fact]
        public void CalculatedRating_IsWorkedOutFromTheRatingsAndSubmitted()
        {
            Open("Employee reflection", "2026 Mid-year review");
            var rating = Find<Label>(l => l.AutomationId == "CurrentUserRating");
            Assert.Equal("The rating can't be calculated until the rated questions are answered.", Phone.RunOnUi(() => rating.Text));

            // Quality of work (weight 1) rated 1 beside Teamwork (weight 2) rated 4: (2*4 + 1) / 3.
            var quality = Find<QuestionRating>(q => q.BindingContext is DralaVan.Modules.Reviews.Models.QuestionAndAnswers { Question.Pk: 202 });
            Phone.RunOnUi(() => ((IVisualTreeElement)quality).GetVisualTreeDescendants().OfType<RadioButton>()
                .First(r => r.StyleId == "EmployeeInput" && (string)r.Content == "Poor").IsChecked = true);
            Assert.Equal("3 / 5", Phone.RunOnUi(() => rating.Text));

            Phone.Run("tap Submit review");
            Phone.Run("tap Submit");
            Assert.Contains("The review was submitted.", Phone.Run("show"));
            Phone.Run("tap OK");

            Assert.Contains("{\"item\":203,\"answer\":3.0", Sent("saveSnapshotAnswers").Body);
            Assert.Contains("\"pk\":501", Sent("approveSnapshot").Body);
            Assert.IsType<ReviewsList>(Phone.CurrentPage);
        }

        [Fact]
        public void Submit_WithARequiredQuestionUnanswered_SaysSoAndSendsNothing()
        {
            Open("Employee reflection", "2026 Mid-year review");

            Phone.Run("type EmployeeInput ");
            Phone.Run("tap Submit review");

            Assert.Contains("1 required question has no answer.", Phone.Run("show"));
            Phone.Run("tap OK");
            Assert.Null(Sent("saveSnapshotAnswers"));
            Assert.Null(Sent("approveSnapshot"));
        }

        [Fact]
        public void RangeAnswer_OutsideTheRange_ShowsTheErrorAndIsNotKept()
        {
            Open("Employee reflection", "2026 Mid-year review");
            var range = Find<Editor>(e => e.AutomationId == "EmployeeInput" && e.Keyboard == Keyboard.Numeric);

            Phone.RunOnUi(() => range.Text = "12");

            Assert.Contains("The number is outside the allowed range.", Phone.Run("show"));
            Assert.Null(Details.AnswerData.Single(a => a.item == 106).answer);
        }

        [Fact]
        public void Manager_SeesTheEmployeesAnswersAndSubmitsTheirInput() => WithServer("Manager", server =>
        {
            // The stand-in answers review_details with one file; the manager's review lies in this part's folder.
            var screen = Open("Manager input", "Sam Worker");

            Assert.Contains("I learned the new scheduling tool.", screen);
            Assert.DoesNotContain("<p>", screen);
            Assert.True(Details.Sections[0].QuestionAndAnswers[0].ShowManagerInput);
            Phone.Run("type ManagerInput Sam learned quickly.");
            // The manager rates Teamwork Good; a check in the employee's group must not change that answer.
            var teamwork = Find<QuestionRating>(q => q.BindingContext is DralaVan.Modules.Reviews.Models.QuestionAndAnswers { Question.Pk: 201 });
            void Check(bool employees, string label) => Phone.RunOnUi(() => ((IVisualTreeElement)teamwork).GetVisualTreeDescendants().OfType<RadioButton>()
                .First(r => (r.StyleId == "EmployeeInput") == employees && (string)r.Content == label).IsChecked = true);
            Check(false, "Good");
            Check(true, "Poor");
            Phone.Run("type CommentInput Helps everyone.");
            Phone.Run("tap Submit review");
            Phone.Run("tap Submit");
            Phone.Run("tap OK");

            Assert.Contains("\"item\":101,\"answer\":\"Sam learned quickly.\"", server.Requests.Last(r => r.OperationName == "saveSnapshotAnswers").Body);
            Assert.Contains("{\"item\":201,\"answer\":3,\"answerDataType\":null,\"choices\":null,\"comment\":\"Helps everyone.\"}", server.Requests.Last(r => r.OperationName == "saveSnapshotAnswers").Body);
            Assert.Contains("\"pk\":502", server.Requests.Last(r => r.OperationName == "approveSnapshot").Body);
        });

        [Fact]
        public void SaveFailing_SaysSoAndKeepsTheAnswers() => WithServer("SaveFails", server =>
        {
            Open("Employee reflection", "2026 Mid-year review");

            Phone.Run("type EmployeeInput We shipped the new tool.");
            Phone.Run("tap Save");

            Assert.Contains("The review could not be saved.", Phone.Run("show"));
            Phone.Run("tap OK");
            Assert.Equal("We shipped the new tool.", Details.AnswerData.Single(a => a.item == 101).answer);
        });
    }
}
