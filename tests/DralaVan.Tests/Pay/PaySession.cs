using DralaVan.Host;
using DralaVan.Shared.Models;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace DralaVan.Tests.Pay
{
    /// <summary>
    /// Gives the app the sample user's session as a login ends it (LoginHelper.SetCurrentUser's
    /// session fields, from the stand-in's sign-in answer), whatever other tests left behind, then
    /// opens the Pay page as the dashboard's Pay tile does (GoToAsync("Pay")).
    /// </summary>
    public static class PaySession
    {
        public static Phone OpenPay()
        {
            var phone = TestApp.Phone;
            var appUtil = phone.Services.GetRequiredService<IAppUtil>();
            using (var http = new HttpClient())
            {
                var json = http.PostAsync(TestApp.Server.BaseUrl + "/mobileinfrastructureservice/api/v2_2/Authenticate", new StringContent("{}")).Result
                    .Content.ReadAsStringAsync().Result;
                var auth = JsonConvert.DeserializeObject<AuthResult>(json);
                phone.RunOnUi(() =>
                {
                    appUtil.AuthResult = auth;
                    appUtil.Credentials = auth.Access_Credentials;
                    appUtil.UserInfo = auth.UserInfo;
                    appUtil.IsValidSession = true;
                    appUtil.AuthorizedAccess = auth.ClientPrivileges[0].AuthorizedAccess;
                    appUtil.ActiveClients = auth.ActiveClients.ToList();
                    appUtil.SelectedClient = auth.ActiveClients.First(c => c.ClientId == auth.CurrentClientId);
                    return 0;
                });
            }
            phone.Run("goto //MainTabBar/Home");
            TestApp.Server.ClearRequests();
            Assert.Equal("", phone.Run("goto Pay"));
            return phone;
        }

        public static T ViewModel<T>(this Phone phone) => phone.RunOnUi(() => (T)phone.CurrentPage.BindingContext);

        public static IEnumerable<ApiServer.RecordedRequest> Sent(string method, string pathEnd) =>
            TestApp.Server.Requests.Where(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));
    }
}
