using ApiServer;
using DralaVan.Host;
using DralaVan.Shared.Config;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.Auth
{
    /// <summary>The sign-in steps a user takes, on the app the tests share.</summary>
    public static class AuthFlow
    {
        public static Phone Phone => TestApp.Phone;

        /// <summary>Presses the button with this AutomationId (the login page's heading and button share their text).</summary>
        public static void Press(string automationId)
        {
            Phone.RunOnUi(() =>
            {
                ((IVisualTreeElement)Phone.CurrentPage).GetVisualTreeDescendants().OfType<Button>().First(b => b.AutomationId == automationId).SendClicked();
                return 0;
            });
            Phone.Settle();
        }

        /// <summary>Runs a line of touch and waits while the screen shows the app busy (a call to the server).</summary>
        public static string Run(string line)
        {
            var result = Phone.Run(line);
            WaitFor(screen => !screen.Contains("[busy]"));
            return result;
        }

        /// <summary>The screen once it shows this text (or after 10 s).</summary>
        public static string WaitFor(string text) => WaitFor(screen => screen.Contains(text));

        private static string WaitFor(Func<string, bool> ready)
        {
            var screen = Phone.Run("show");
            for (var i = 0; i < 100 && !ready(screen); i++)
            {
                Thread.Sleep(100);
                Phone.Settle();
                screen = Phone.Run("show");
            }
            return screen;
        }

        /// <summary>Ends the session the way the app's sign-out does (IAppUtil.ShowLoginPage).</summary>
        public static void LogOut()
        {
            // A dialog another test left open would hold the app.
            for (var i = 0; i < 5 && Phone.Run("show").Contains("[dialog buttons]"); i++)
                Phone.Run("back");
            var appUtil = Phone.Services.GetRequiredService<IAppUtil>();
            Phone.Ui.Run(async () => { await appUtil.ShowLoginPage(); return ""; }, TimeSpan.FromSeconds(30));
            Phone.Settle();
        }

        public static void SignIn(string user, string password)
        {
            LogOut();
            Phone.Run("type User name " + user);
            Run("tap Continue");
            // the keyboard's Done on the password signs in (LoginView binds its Completed to LoginCommand)
            Run("type Password " + password);
            Run("show");
        }

        /// <summary>A second stand-in server that answers from this test data folder first, then from the sample data.</summary>
        public static RunningApiServer StartServer(string folder)
            => ApiServerHost.Start(0, null, Path.Combine(AppContext.BaseDirectory, "Auth", "data", folder), ApiServerHost.DefaultDataFolder);

        /// <summary>Points the app's sign-in calls at this server until disposed.</summary>
        public static IDisposable PointAppAt(RunningApiServer server)
        {
            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            config.BaseUrl = server.BaseUrl;
            return new Restore(config);
        }

        private sealed class Restore(IAppConfiguration config) : IDisposable
        {
            public void Dispose() => config.BaseUrl = TestApp.Server.BaseUrl;
        }
    }
}
