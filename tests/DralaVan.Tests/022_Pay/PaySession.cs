using DralaVan.Host;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.Pay
{
    /// <summary>
    /// Signs the sample user in on the login screen, then opens the Pay page as the dashboard's
    /// Pay tile does (GoToAsync("Pay")).
    /// </summary>
    public static class PaySession
    {
        public static Phone OpenPay()
        {
            var phone = TestApp.Phone;
            if (!phone.Services.GetRequiredService<IAppUtil>().HasValidSession().Result)
            {
                phone.Run("goto //LoginTabBar/Login");
                phone.Run("type User name demo");
                phone.Run("tap Continue");
                phone.Run("type Password demo-password");
                phone.Run("tap Sign in");
            }
            phone.Run("goto //MainTabBar/Home");
            TestApp.Server.ClearRequests();
            phone.Run("goto Pay");
            return phone;
        }

        public static T ViewModel<T>(this Phone phone) => phone.RunOnUi(() => (T)phone.CurrentPage.BindingContext);

        public static IEnumerable<ApiServer.RecordedRequest> Sent(string method, string pathEnd) =>
            TestApp.Server.Requests.Where(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));
    }
}
