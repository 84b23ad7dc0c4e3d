using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.OneOnOnes.Models;
using DralaVan.Modules.OneOnOnes.ViewModels;
using DralaVan.Modules.OneOnOnes.Views;
using DralaVan.Shared.ViewModels;
using DralaVan.Tests.Start;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.OneOnOnes
{
    public class OneOnOnesTests
    {
        private static Phone Phone => TestApp.Phone;
        private static RunningApiServer Server => TestApp.Server;

        private static string Open(params string[] taps)
        {
            Phone.Run("goto //Login");
            Server.ClearRequests();
            Phone.Run("goto OneOnOnes");
            Loaded();
            foreach (var tap in taps)
            {
                var tapped = Phone.Run("tap " + tap);
                Assert.True(tapped == "", tapped + "\n" + Phone.Run("show"));
                Loaded();
            }
            return Phone.Run("show");
        }

        private static void Loaded()
        {
            for (var i = 0; i < 200 && Phone.RunOnUi(() => Phone.CurrentPage?.BindingContext is ViewModelBase { IsBusy: true }); i++)
                Thread.Sleep(25);
            Phone.Settle();
        }

        private static RecordedRequest Sent(string operation) => Server.Requests.LastOrDefault(r => r.OperationName == operation);

        /// <summary>Taps a header icon (ActionPageHeader shows icons, which have no text to tap).</summary>
        private static void Tap(System.Windows.Input.ICommand command)
        {
            Phone.RunOnUi(() => { command.Execute(null); return 0; });
            Phone.Settle();
        }

        private static OneOnOneDetailsViewModel Details => (OneOnOneDetailsViewModel)Phone.CurrentPage.BindingContext;

        /// <summary>Opens the agenda editor of the sample 1-on-1.</summary>
        private static EditAgendaViewModel OpenEditAgenda()
        {
            Open("Weekly check-in");
            Tap(Details.ActionMainCommand);
            Loaded();
            Assert.IsType<EditAgendaView>(Phone.CurrentPage);
            return (EditAgendaViewModel)Phone.CurrentPage.BindingContext;
        }

        private static void AddTopic(string type)
        {
            Phone.Run("tap Add new topic");
            Phone.Run("tap " + type);
        }

        [Fact]
        public void List_ShowsTheOtherParticipantOfEachOneOnOne()
        {
            var screen = Open();

            Assert.IsType<Modules.OneOnOnes.Views.OneOnOnes>(Phone.CurrentPage);
            Assert.Contains("Weekly check-in", screen);
            Assert.Contains("Sam Worker", screen);
            Assert.Contains("Not scheduled", screen);
            Assert.DoesNotContain("12/15/2026 15:00:00", screen);
            Assert.Contains("December 15, 2026", screen);
            Assert.Contains("\"status\":0.0", Sent("GetOneOnOneList").Body);
        }

        [Fact]
        public void Details_ShowsTheAgendaWithBothParticipantsNotes()
        {
            var screen = Open("Weekly check-in");

            Assert.IsType<OneOnOneDetailsView>(Phone.CurrentPage);
            Assert.Contains("Our weekly catch-up", screen);
            Assert.Contains("How did your week go?", screen);
            Assert.Contains("Finished the inventory count.", screen);
            Assert.Contains("Team goals.pdf", screen);
            // Of the multiple-answer topic's options, the user's notes hold Sales only.
            Assert.Contains("[x] svgChoices\n[link] Sales\n[ ] svgChoices\n[link] Training", screen);
            Assert.Contains("\"oneononeId\":601", Sent("GetOneOnOneDetails").Body);
        }

        [Fact]
        public void Notes_AreSavedAsADraft()
        {
            Open("Weekly check-in");

            Phone.Run("type CurrentUserInput A quiet week.");
            Phone.Run("tap Training");
            Phone.Run("type Enter a number 3");
            Phone.Run("tap Save as draft");
            Loaded();

            var body = Sent("SaveOneOnOneNotes").Body;
            Assert.Contains("\"variables\":{\"oneOnOnePk\":601,\"questionAndNotes\":[{\"questionId\":801,\"answer\":\"A quiet week.\"", body);
            Assert.Contains("\"questionId\":802,\"answer\":null,\"choices\":[{\"option\":11},{\"option\":12}]", body);
            Assert.Contains("\"questionId\":803,\"answer\":3", body);
        }

        [Fact]
        public void MultipleAnswerTopic_NotesWithoutChoices_TapAddsTheOption()
        {
            Open("Weekly check-in");
            // The user's saved notes of the multiple-answer topic hold no choice list.
            Phone.RunOnUi(() => ((McqNotesType)Details.QuestionAndNotes.First(q => q.Pk == 802).CurrentUserNotes).Choices = null);

            Phone.Run("tap Training");
            Phone.Run("tap Save as draft");
            Loaded();

            Assert.Contains("\"questionId\":802,\"answer\":null,\"choices\":[{\"option\":12}]", Sent("SaveOneOnOneNotes").Body);
        }

        [Fact]
        public void RangeAnswer_OutsideTheRange_ShowsTheErrorAndIsNotKept()
        {
            Open("Weekly check-in");

            Phone.Run("type Enter a number 9");

            Assert.Contains("The value is out of range", Phone.Run("show"));
            Assert.False(Details.UserHasMadeChanges);
        }

        [Fact]
        public void Finalize_AfterConfirming_FinalizesAndReturnsToTheList()
        {
            Open("Weekly check-in");

            Phone.Run("tap Finalize 1-on-1");
            Phone.Run("tap Finalize");
            Loaded();

            Assert.Contains("\"oneOnOneId\":601", Sent("FinalizeOneOnOne").Body);
            Assert.IsType<Modules.OneOnOnes.Views.OneOnOnes>(Phone.CurrentPage);
        }

        [Fact]
        public void DeleteRecurring_TheSeries_SendsSingleFalseAndReturnsToTheList()
        {
            Open("Weekly check-in");

            Tap(Details.ActionAdditionalCommand);
            Phone.Run("tap Delete");
            Loaded();
            Assert.IsType<DeleteRecurringView>(Phone.CurrentPage);
            Phone.Run("tap This and following 1-on-1s");
            Phone.Run("tap Delete");
            Loaded();

            Assert.Contains("\"pk\":601,\"single\":false", Sent("DeleteOneOnOne").Body);
            Assert.IsType<Modules.OneOnOnes.Views.OneOnOnes>(Phone.CurrentPage);
        }

        [Fact]
        public void NotificationEmail_IsSentAndConfirmed()
        {
            Open("Weekly check-in");

            Tap(Details.ActionAdditionalCommand);
            Phone.Run("tap Send notification e-mail");
            Loaded();

            Assert.Contains("The notification e-mail was sent.", Phone.Run("show"));
            Phone.Run("tap OK");
            Assert.Contains("\"id\":601", Sent("SendNotificationEmail").Body);
        }

        [Fact]
        public void Reschedule_SendsTheNewStartAndDuration()
        {
            Open("Weekly check-in");

            Tap(Details.ActionAdditionalCommand);
            Phone.Run("tap Reschedule");
            Loaded();
            Assert.IsType<RescheduleView>(Phone.CurrentPage);
            Phone.Run("tap Save");
            Loaded();

            Assert.Contains("\"startTime\":\"2026-12-15T15:00:00+00:00\",\"duration\":30,\"scope\":\"single\",\"rrule\":{\"frequency\":2", Sent("RescheduleOneOnOne").Body);
            Assert.IsType<OneOnOneDetailsView>(Phone.CurrentPage);
        }

        [Fact]
        public void EditAgenda_NewTopicIsPublished()
        {
            var edit = OpenEditAgenda();

            Assert.Contains("How did your week go?", Phone.Run("show"));
            AddTopic("Text");
            Phone.RunOnUi(() => edit.OneOnOneQuestionAndNotesList.Last().Title = "Next steps");
            Phone.Run("tap Publish edits");
            Loaded();

            var body = Sent("PublishOneEditedOnOneAgenda").Body;
            Assert.Contains("\"pk\":801,\"type\":\"text\",\"title\":\"How did your week go?\"", body);
            Assert.Contains("\"pk\":null,\"type\":\"text\",\"title\":\"Next steps\"", body);
            Assert.IsType<OneOnOneDetailsView>(Phone.CurrentPage);
        }

        [Fact]
        public void EditAgenda_AnInvalidRange_StillStopsPublishingWhenAnotherRangeIsMadeValid()
        {
            var edit = OpenEditAgenda();
            AddTopic("Range");
            AddTopic("Range");

            // The saved range topic is the first; an end below the start is invalid.
            Phone.Run("type EndRange #2 0");
            Phone.Run("type EndRange #3 7");

            Assert.Contains("The value must be greater than 1", Phone.Run("show"));
            Assert.False(edit.UserHasMadeChangesAndCanPublish);
        }

        [Fact]
        public void EditAgenda_SingleAnswerTopic_NeedsTwoTitledOptions()
        {
            var question = new McqQuestionAndNotes { SingleChoice = true, OptionsList = new() { new Option { Title = "Yes" }, new Option { Title = " " } } };
            var vm = new EditAgendaViewModel(null, null, null) { UserHasMadeChanges = true };
            vm.OneOnOneQuestionAndNotesList.Add(question);

            vm.MultipleChoiceValidator(question);
            Assert.False(vm.UserHasMadeChangesAndCanPublish);

            question.SingleChoice = false;
            vm.MultipleChoiceValidator(question);
            Assert.True(vm.UserHasMadeChangesAndCanPublish);
        }
    }
}
