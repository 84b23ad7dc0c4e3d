using Android.Gms.Extensions;
using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using Firebase.Messaging;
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
            // as PushNotifications.RegisterForNotifications asks Firebase and then the helper
            var token = (string)FirebaseMessaging.Instance.GetToken().AsAsync<Java.Lang.Object>().Result;

            var id = TestApp.Phone.Services.GetRequiredService<IDeviceRegistrationHelper>().RegisterDeviceForPushNotifications(token, "gcm").Result;

            Assert.Equal("stand-in-registration-id", id);
            var body = TestApp.Server.Requests.Single(r => r.Path.EndsWith("/CreateorUpdateDeviceRegistration")).Body;
            Assert.Contains("\"stand-in-fcm-token\"", body);
            Assert.Contains("\"gcm\"", body);
        }
    }
}
