using ApiServer;
using DralaVan.Host;
using DralaVan.MAUI;
using DralaVan.Shared.Config;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;

// One app per process (MAUI keeps it in statics): the tests share it and run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DralaVan.Tests.Start
{
    /// <summary>
    /// Starts the app as the host does (same device, same MauiProgram.CreateMauiApp) against the
    /// stand-in server on a free loopback port, once for the whole test run.
    /// </summary>
    public static class TestApp
    {
        private const string SettingsServer = "http://127.0.0.1:5080";

        /// <summary>A folder the stand-in reads before its sample data, for a test's own answers.</summary>
        public static readonly string Answers = Directory.CreateTempSubdirectory().FullName;

        private static readonly Lazy<(Phone phone, RunningApiServer server)> _app = new(() =>
        {
            var server = ApiServerHost.Start(0, null, Answers, ApiServerHost.DefaultDataFolder);
            var phone = Phone.Start(MauiProgram.CreateMauiApp, services =>
            {
                // The settings file points at the stand-in's usual port; here it runs on a free one.
                var config = services.GetRequiredService<IAppConfiguration>();
                foreach (var property in typeof(IAppConfiguration).GetProperties().Where(p => p.PropertyType == typeof(string)))
                    if (property.GetValue(config) is string url && url.StartsWith(SettingsServer))
                        property.SetValue(config, server.BaseUrl + url[SettingsServer.Length..]);
            });
            return (phone, server);
        });

        public static Phone Phone => _app.Value.phone;
        public static RunningApiServer Server => _app.Value.server;

        /// <summary>Polls <paramref name="done"/> every 100 ms, for up to ten seconds.</summary>
        public static void WaitFor(Func<bool> done)
        {
            for (var i = 0; i < 100 && !done(); i++)
                Thread.Sleep(100);
        }

        /// <summary>
        /// Runs the steps while the stand-in answers <paramref name="file"/> (a path under its data
        /// folder) with <paramref name="text"/> instead of its sample data.
        /// </summary>
        public static void WithAnswer(string file, string text, Action steps)
        {
            var answer = Path.Combine(Answers, file);
            Directory.CreateDirectory(Path.GetDirectoryName(answer));
            File.WriteAllText(answer, text);
            try
            {
                steps();
            }
            finally
            {
                File.Delete(answer);
            }
        }

        /// <summary>
        /// The state sign-in leaves (session, credentials, the sample employee's client), with the
        /// app back on the login page and the server's record cleared.
        /// </summary>
        public static IAppUtil SignedIn()
        {
            var appUtil = Phone.Services.GetRequiredService<IAppUtil>();
            appUtil.Credentials = new AccessCredentials { AccessToken = "token" };
            appUtil.IsValidSession = true;
            appUtil.SelectedClient = new ClientModel { ClientId = 1001, CompanyId = 100, EmployeeUid = 7001 };
            Phone.Run("goto //Login");
            Server.ClearRequests();
            return appUtil;
        }
    }
}
