using System.Runtime.CompilerServices;
using ApiServer;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Config;
using DralaVan.Host;
using DralaVan.Modules.TasksAndNotifications.Messages;
using NavigationType = DralaVan.Modules.TasksAndNotifications.Messages.NavigationType;
using DralaVan.Modules.TasksAndNotifications.ViewModels;
using DralaVan.Modules.TasksAndNotifications.Views;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Tests.Auth;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.TasksAndNotifications
{
    public class TasksAndNotificationsTests
    {
        private static Phone Phone => TestApp.Phone;

        /// <summary>Signs the sample user in, then opens the page as the dashboard's Alerts tile does (GoToAsync("TasksAndNotifications")).</summary>
        private static string Open(params string[] taps)
        {
            if (!Phone.Services.GetRequiredService<IAppUtil>().HasValidSession().Result)
            {
                Phone.Run("goto //Login");
                Phone.Run("type User name demo");
                Phone.Run("tap Continue");
                Phone.Run("type Password secret");
            }
            Phone.Run("goto //MainTabBar/Home");
            TestApp.Server.ClearRequests();
            Phone.Run("goto TasksAndNotifications");
            foreach (var tap in taps)
                Assert.Equal("", Phone.Run("tap " + tap));
            return Phone.Run("show");
        }

        private static RecordedRequest Sent(string method, string pathPart) =>
            TestApp.Server.Requests.LastOrDefault(r => r.Method == method && r.Path.Contains(pathPart, StringComparison.OrdinalIgnoreCase));

        [Fact]
        public void Lists_ShowTheTasksAndTheNotifications()
        {
            var screen = Open();
            Assert.Contains("Review the employee handbook", screen);
            Assert.Contains("Feedback for Sam Worker", screen);
            Assert.Equal("page=1", Sent("GET", "/tasksList").Query);

            screen = Open("Notifications");
            Assert.Contains("Your pay stub for December 12 is ready", screen);
            Assert.Equal("page=1", Sent("GET", "/notificationsList").Query);
        }

        [Fact]
        public void NextPage_IsAddedToTheList_AndAnEmptyPageEndsIt()
        {
            Open();
            var vm = Phone.RunOnUi(() => (TasksAndNotificationsViewModel)Phone.CurrentPage.BindingContext);
            Phone.RunOnUi(() => vm.LoadNextTasksPage()).Wait();
            Phone.RunOnUi(() => vm.LoadNextTasksPage()).Wait();
            Assert.Single(TestApp.Server.Requests, r => r.Path.EndsWith("/tasksList") && r.Query == "page=2");
            Assert.Equal(7, vm.TasksList.Count);
        }

        [Fact]
        public void NavigationRequest_OpensTheTaskOrTheNotification()
        {
            Open();
            var vm = Phone.RunOnUi(() => (TasksAndNotificationsViewModel)Phone.CurrentPage.BindingContext);
            void Request(NavigationType type, Guid id)
            {
                Phone.RunOnUi(() => WeakReferenceMessenger.Default.Send(new NavigationRequested(new NavigationInfo { NavigationType = type, Id = id })));
                Phone.Settle();
            }

            Request(NavigationType.GoToTask, vm.TasksList.Single(t => t.TaskDescription == "Review the employee handbook").Id);
            Assert.IsType<NoDetails>(Phone.CurrentPage);
            Phone.Run("back");
            Request(NavigationType.GoToNotification, vm.NotificationsList[0].Id);
            Assert.IsType<NotificationDetails>(Phone.CurrentPage);
        }

        [Fact]
        public void NoDetailsTask_MarkedComplete_SendsTheCompletionAndReturnsToTheList()
        {
            var screen = Open("Review the employee handbook", "Mark complete");

            var body = Sent("POST", "/task/11111111-0000-0000-0000-000000000001/tasktype/Manual").Body;
            Assert.Contains("\"taskCompleted\":true", body);
            Assert.IsType<DralaVan.Modules.TasksAndNotifications.Views.TasksAndNotifications>(Phone.CurrentPage);
            Assert.Contains("Task marked as completed", screen);
        }

        [Fact]
        public void Document_IsSignedAndSent()
        {
            var screen = Open("Acknowledge the safety policy");
            Assert.Contains("Document signature", screen);
            Assert.Contains("/eventId/25", Sent("GET", "/taskdetails/11111111-0000-0000-0000-000000000004").Path);

            Phone.Run("type Signature Dana Demo");
            Phone.Run("tap Sign document");
            Assert.Null(Sent("POST", "/acknowledgedocument"));
            Phone.Run("tap By typing my name below, I sign this document electronically.");
            Phone.Run("tap Sign document");

            var body = Sent("POST", "/acknowledgedocument").Body;
            Assert.Contains("\"signature\":\"Dana Demo\"", body, StringComparison.OrdinalIgnoreCase);
            Assert.Contains("\"documentId\":\"601\"", body);
            Assert.IsType<DralaVan.Modules.TasksAndNotifications.Views.TasksAndNotifications>(Phone.CurrentPage);
        }

        [Fact]
        public void Document_OpensInTheDocumentPage()
        {
            Open("Acknowledge the safety policy", "Safety policy");
            var vm = Phone.RunOnUi(() => (DocumentPdfViewModel)Phone.CurrentPage.BindingContext);
            Assert.EndsWith("/documentId/501?isInFileStore=False", vm.DocumentUrl);
            Phone.Run("back");
        }

        [Fact]
        public void FeedbackRequest_IsAnswered()
        {
            var screen = Open("Feedback for Sam Worker");
            Assert.Contains("\"How does Sam work with the team?\"", screen);

            Phone.Run("type Add your feedback Sam helps everyone.");
            Phone.Run("tap Submit");

            var sent = Sent("POST", "/task/11111111-0000-0000-0000-000000000003/tasktype/");
            Assert.Contains("\"response\":\"Sam helps everyone.\"", sent.Body);
            Assert.Contains("\"feedbackQuestionUid\":\"44444444-0000-0000-0000-000000000003\"", sent.Body);
            Assert.IsType<DralaVan.Modules.TasksAndNotifications.Views.TasksAndNotifications>(Phone.CurrentPage);
        }

        [Fact]
        public void Notification_ShowsItsDetails()
        {
            var screen = Open("Notifications", "Your pay stub for December 12 is ready");
            Assert.IsType<NotificationDetails>(Phone.CurrentPage);
            Assert.Contains("Payroll Team", screen);
        }

        [Fact]
        public void WebTask_OpensItsPageInTheBrowser()
        {
            Open("Enroll in 2027 benefits", "Open on the web");
            Assert.IsType<GoToWeb>(Phone.CurrentPage);
            Assert.Contains("http://127.0.0.1:5080/benefits/enrollment", Phone.Device.OpenedUrls);
        }

        [Fact]
        public void Workflow_ShowsTheChangeAndSendsTheApproval()
        {
            var screen = Open("Approve Sam Worker's address change");
            Assert.IsType<Workflow>(Phone.CurrentPage);
            Assert.Contains("9 New Street", screen);
            Assert.Contains("Dana Demo", screen);
            Phone.Run("tap Open on the web");
            Assert.Contains("http://127.0.0.1:5080/tasks/workflow", Phone.Device.OpenedUrls);

            Phone.Run("type Reason Confirmed with Sam");
            Phone.Run("tap Approve");

            var body = Sent("POST", "/task/11111111-0000-0000-0000-000000000006/tasktype/Workflow").Body;
            Assert.Contains("\"taskAction\":\"approved\"", body);
            Assert.Contains("\"approvalRequestToken\":\"55555555-0000-0000-0000-000000000002\",\"reason\":\"Confirmed with Sam\"", body);
            Assert.IsType<DralaVan.Modules.TasksAndNotifications.Views.TasksAndNotifications>(Phone.CurrentPage);
        }

        [Fact]
        public void ProcessFlow_ShowsTheChangeAndItsStepsAndSendsTheApproval()
        {
            var screen = Open("Approve Sam Worker's pay rate change");
            Assert.IsType<ProcessFlow>(Phone.CurrentPage);
            Assert.Contains("24.50", screen);
            Assert.Contains("Annual review", screen);

            Phone.Run("type Notes Checked");
            Phone.Run("tap Approve");

            var sent = Sent("POST", "/processflow/v1/workflow-instances/66666666-0000-0000-0000-000000000001/submit");
            Assert.Contains("\"Notes\":\"Checked\"", sent.Body, StringComparison.OrdinalIgnoreCase);
            Assert.IsType<DralaVan.Modules.TasksAndNotifications.Views.TasksAndNotifications>(Phone.CurrentPage);
        }

        [Theory]
        [InlineData("Approve Sam Worker's address change", "GET/mobilehrservice/api/v1/company/_/clients/_/employees/_/taskdetails/11111111-0000-0000-0000-000000000006/tasktype/_", "9 New Street")]
        [InlineData("Feedback for Sam Worker", "GET/mobilehrservice/api/v1/company/_/clients/_/employees/_/taskdetails/11111111-0000-0000-0000-000000000003/tasktype/_", "How does Sam work with the team?")]
        [InlineData("Approve Sam Worker's pay rate change", "GET/processflow/v1/company/_/workflow-instances/66666666-0000-0000-0000-000000000001", "24.50")]
        public void TaskDetails_AFailedLoadShowsTheRetry_WhichLoadsThem(string task, string answer, string detail)
        {
            TestApp.WithAnswer(answer + ".status", "500", () => TestApp.WithAnswer(answer + ".json", "{}", () =>
            {
                Open(task);
                Assert.Contains("[button] Retry", AuthFlow.WaitFor("[button] Retry"));
            }));

            Phone.Run("tap Retry");
            Assert.Contains(detail, AuthFlow.WaitFor(detail));
        }

        [Fact]
        public void FailedCompletion_ShowsTheErrorAndStaysOnTheTask()
        {
            // A stand-in that answers this task's completion with 500.
            var folder = Path.Combine(Path.GetDirectoryName(SourceFile()), "data", "failing");
            using var server = ApiServerHost.Start(0, null, folder, ApiServerHost.DefaultDataFolder);
            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            var baseUrl = config.BaseUrl;
            config.BaseUrl = server.BaseUrl;
            try
            {
                Open("Approve Sam Worker's time off", "Mark complete");
                Assert.Contains("The task could not be completed.", Phone.Run("show"));
                Assert.Equal("", Phone.Run("tap OK"));
                Assert.IsType<NoDetails>(Phone.CurrentPage);
                Assert.Contains(server.Requests, r => r.Method == "POST" && r.Path.Contains("/task/11111111-0000-0000-0000-000000000002/"));
            }
            finally { config.BaseUrl = baseUrl; }
        }

        private static string SourceFile([CallerFilePath] string file = null) => file;
    }
}
