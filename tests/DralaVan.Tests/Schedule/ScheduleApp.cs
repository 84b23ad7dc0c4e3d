using System.Net.Http.Json;
using DralaVan.Host;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models;
using DralaVan.Shared.Security;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace DralaVan.Tests.Schedule
{
    /// <summary>
    /// Signs in once as the sample employee (a manager too): the stand-in's sign-in answer is
    /// kept as the app's login keeps it (credentials, session, client and access).
    /// </summary>
    public static class ScheduleApp
    {
        private static readonly Lazy<Phone> _signedIn = new(() =>
        {
            var phone = TestApp.Phone;
            using var http = new HttpClient();
            var json = http.PostAsync(TestApp.Server.BaseUrl + "/mobileinfrastructureservice/api/v2_2/Authenticate", JsonContent.Create(new { username = "demo" }))
                .Result.Content.ReadAsStringAsync().Result;
            var auth = JsonConvert.DeserializeObject<AuthResult>(json);
            phone.Ui.Run(async () =>
            {
                // What the login keeps of the answer for the schedule: credentials, the session,
                // the client and its access.
                phone.Services.GetRequiredService<IAccessCredentialsMaintainer>().UpdateStoredCredentials(auth.Access_Credentials);
                var appUtil = phone.Services.GetRequiredService<IAppUtil>();
                appUtil.UserInfo = auth.UserInfo;
                appUtil.IsValidSession = true;
                appUtil.AuthorizedAccess = auth.ClientPrivileges[0].AuthorizedAccess;
                appUtil.ActiveClients = auth.ActiveClients.ToList();
                appUtil.SelectedClient = auth.ActiveClients.First(c => c.ClientId == auth.CurrentClientId);
                // As the landing page does: the schedule settings, which show the Schedule tab.
                await ScheduleManager.LoadUserSettings();
                return 0;
            }, TimeSpan.FromSeconds(30));
            phone.Settle();
            return phone;
        });

        public static Phone Phone => _signedIn.Value;
    }
}
