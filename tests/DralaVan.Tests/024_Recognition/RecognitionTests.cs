using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.Recognition.ViewModels;
using DralaVan.Modules.Recognition.Views;
using DralaVan.Shared.ViewModels;
using DralaVan.Tests.Start;

namespace DralaVan.Tests.Recognition
{
    public class RecognitionTests
    {
        private static Phone Phone => TestApp.Phone;
        private static RunningApiServer Server => TestApp.Server;

        private static string Run(string command)
        {
            var answer = Phone.Run(command);
            Thread.Sleep(300);
            Phone.Settle();
            return answer;
        }

        [Fact]
        public void Explore()
        {
            Run("goto //Login");
            Server.ClearRequests();
            var o = new System.Text.StringBuilder();
            o.AppendLine(Run("goto Recognitions"));
            o.AppendLine(Run("tap Give Recognition"));
            o.AppendLine(Run("show"));
            var vm = Phone.RunOnUi(() => Phone.CurrentPage.BindingContext as GiveRecognitionViewModel);
            Phone.RunOnUi(() => { vm.SearchEmployeesCommand.Execute(null); return 0; });
            Thread.Sleep(300); Phone.Settle();
            o.AppendLine(Run("show"));
            o.AppendLine(Run("type Select a person Sam"));
            o.AppendLine(Run("show"));
            o.AppendLine(Run("tap Sam Worker"));
            o.AppendLine(Run("show"));
            o.AppendLine(Run("tap Team Player"));
            o.AppendLine(Run("type Write a message Thanks for the help"));
            o.AppendLine(Run("show"));
            o.AppendLine(Run("tap Give recognition"));
            o.AppendLine(Run("show"));
            o.AppendLine(string.Join("\n", Server.Requests.Select(r => r.Method + " " + r.Path + " " + r.OperationName + " " + r.Body)));
            File.WriteAllText("/tmp/rec_explore.txt", o.ToString());
        }
    }
}
