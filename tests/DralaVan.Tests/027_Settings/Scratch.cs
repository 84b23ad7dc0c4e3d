using DralaVan.Tests.Auth;
using DralaVan.Tests.Start;
using Xunit.Abstractions;

namespace DralaVan.Tests.Settings
{
    public class Scratch(ITestOutputHelper output)
    {
        [Fact]
        public void Explore()
        {
            var phone = TestApp.Phone;
            AuthFlow.SignIn("demo", "x");
            output.WriteLine("HOME\n" + phone.Run("show"));
            foreach (var line in new[] { "goto //MainTabBar/Menu", "show", "goto Settings", "tap Push notification preferences", "show", "back", "goto AboutMain", "show", "tap Love the app?", "goto NotificationSettings", "show" })
            {
                output.WriteLine("> " + line + "\n" + AuthFlow.Run(line));
                if (line == "show") System.Threading.Thread.Sleep(300);
            }
            output.WriteLine(string.Join("\n", TestApp.Server.Requests.Select(r => r.Method + " " + r.Path + "?" + r.Query)));
        }
    }
}
