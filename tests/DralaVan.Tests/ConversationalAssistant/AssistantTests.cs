using DralaVan.Modules.ConversationalAssistant.ViewModels;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.ConversationalAssistant
{
    public class AssistantTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        [Fact]
        public void Question_IsSentToTheAssistant_AndTheAnswerShowsWithItsLinks_AndAChunkOpens()
        {
            _phone.Run("goto //Login");
            _phone.Run("type User name demo");
            _phone.Run("tap Continue");
            _phone.Run("type Password secret");
            TestApp.Server.ClearRequests();

            var went = _phone.Run("goto //MainTabBar/ZallariaAssistant");
            Assert.True(went == "", went + "\n" + _phone.Run("show"));
            var vm = (ZallariaAssistantViewModel)_phone.CurrentPage.BindingContext;
            Assert.Equal("", _phone.Run("tap How much PTO do I have?"));
            for (var i = 0; i < 100 && vm.IsBusy; i++)
                Thread.Sleep(100);
            _phone.Settle();

            var sent = TestApp.Server.Requests.Single(r => r.Method == "POST" && r.Path.StartsWith("/assistant/api/v2/companies/"));
            Assert.Contains("How much PTO do I have?", sent.Body);
            Assert.Contains("/conversations/" + _phone.Services.GetRequiredService<IAppUtil>().ConversationId, sent.Path);
            var screen = _phone.Run("show");
            Assert.Contains("You have 40 hours of PTO available", screen);
            Assert.Contains("December", screen);

            Assert.Equal("", _phone.Run("tap PTO Policy"));
            Thread.Sleep(500);
            _phone.Settle();
            var chunk = Assert.IsType<ChunkViewerViewModel>(_phone.CurrentPage.BindingContext);
            Assert.Equal("PTO Policy", chunk.ChunkTitle);
            Assert.Contains("3.08 hours", chunk.Partition);
            // the chunk is left, so the Assistant tab shows the assistant again
            _phone.Run("back");
        }
    }
}
