using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.Start
{
    /// <summary>The parts of the device's jobs that run here (the Android side stands in).</summary>
    public class DeviceJobsTests
    {
        [Fact]
        public void PushRegistration_GivesTheServerTheDevicesFirebaseToken()
        {
            var appUtil = TestApp.SignedIn();
            appUtil.UserInfo = new UserInfo { UserId = "5001" };
            var settings = TestApp.Phone.Services.GetRequiredService<IAppSettings>();
            settings.DeviceToken = null;
            settings.DeviceNotificationsEnabled = false;
            TestApp.Server.ClearRequests();

            // as sign-in does (LoginHelper): the device's PushNotifications asks for the
            // permission, gets Firebase's token and registers it with the server
            Assert.True(TestApp.Phone.Services.GetRequiredService<IPushNotificationsHelper>().RegisterForPushNotifications().Result);

            Assert.True(settings.DeviceNotificationsEnabled);
            var body = TestApp.Server.Requests.Single(r => r.Path.EndsWith("/CreateorUpdateDeviceRegistration")).Body;
            Assert.Contains("\"stand-in-fcm-token\"", body);
            Assert.Contains("\"gcm\"", body);
        }
    }
}
