using DralaVan.Shared.Config;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models;
using DralaVan.Shared.PlatformInterfaces;
using DralaVan.Droid.Listeners;
using DralaVan.Modules.Chat.Droid.Implementations;
using DralaVan.Shared.Utilities;
using Microsoft.Extensions.DependencyInjection;
using Twilio.Conversations;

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

        [Fact]
        public void ChatClient_StartsWithATokenFromTheChatService_AndItsListenerRenewsIt()
        {
            var appUtil = TestApp.SignedIn();
            var services = TestApp.Phone.Services;
            TestApp.Server.ClearRequests();

            services.GetRequiredService<IAppContext>().InitializeChatContext(true).Wait();

            Assert.True(appUtil.ChatSdkRegistrationInitialized);
            Assert.Single(TestApp.Server.Requests, r => r.Path.EndsWith("/chat/token"));

            // the SDK tells the client's listener that the token is about to expire
            var listener = ActivatorUtilities.CreateInstance<ConversationsClientListener>(services, ChatClient(), (TwilioChatHelper)services.GetRequiredService<ITwilioChatHelper>());
            listener.OnTokenAboutToExpire();
            for (var i = 0; i < 100 && TestApp.Server.Requests.Count(r => r.Path.EndsWith("/chat/token")) < 2; i++)
                Thread.Sleep(50);
            appUtil.ChatSdkRegistrationInitialized = false;

            Assert.Equal(2, TestApp.Server.Requests.Count(r => r.Path.EndsWith("/chat/token")));
        }

        [Fact]
        public void CreatePunch_FromHome_SendsThePhonesPosition()
        {
            // no punch made on this phone in the last minute, so Home's button is not cooling down
            var appUtil = TestApp.Phone.Services.GetRequiredService<IAppUtil>();
            appUtil.LastPunchCreatedTimeOnDevice = DateTime.MinValue;
            var phone = SignInToHome();

            // the phone grants the location permission and its location service gives the position
            phone.Run("tap Create Punch");
            appUtil.LastPunchCreatedTimeOnDevice = DateTime.MinValue;

            var punch = TestApp.Server.Requests.Single(r => r.Path.EndsWith("/time/submitpunch")).Body;
            Assert.Contains("\"latitude\":41.8781", punch);
            Assert.Contains("\"longitude\":-87.6298", punch);
        }

        [Fact]
        public void RequestTimeOff_TheTypePickedTheDateTypedAndTheSecondDaysHoursReachTheRequest()
        {
            var phone = SignInToHome();
            phone.Run("goto RequestTimeOff");
            var to = DateTime.Today.AddDays(2);

            // the picker by the label before it, the date picker by its AutomationId
            Assert.Equal("", phone.Run("pick Time off type SICK"));
            Assert.Equal("", phone.Run("type toDatePicker " + to.ToString("MM/dd/yyyy")));
            Assert.Contains("[date] toDatePicker: " + to.ToString("M/d/yyyy"), phone.Run("show"));
            // every day's hours box is named by the "Partial day" label before it: #2 is the second day's
            Assert.Equal("", phone.Run("type Partial day #2 6"));
            phone.Run("tap Request Time Off");

            var body = TestApp.Server.Requests.Single(r => r.Method == "POST" && r.Path.EndsWith("/absencemanagement/timeOffRequests")).Body;
            Assert.Contains("\"benefitCode\":\"SICK\"", body);
            Assert.Contains("\"date\":\"" + to.ToString("yyyy-MM-dd"), body);
            Assert.Matches("\"date\":\"" + to.AddDays(-1).ToString("yyyy-MM-dd") + "[^}]*\"hours\":6,", body);
        }

        [Fact]
        public void CreateBulkPunches_TimesChosenInTheAppsTimeDialog_AnOutBeforeTheInIsRefused()
        {
            var phone = SignInToHome();
            phone.Run("tap Time Card");
            phone.Run("tap Add punch or hours");
            phone.Run("tap Create bulk punches");

            // the row's in time, then its out time (the in field now shows its time), each in the dialog the tap opens
            phone.Run("tap slTimeData #1");
            Assert.Contains("[time dialog]", phone.Run("show"));
            Assert.Equal("", phone.Run("type 9:00 AM"));
            phone.Run("tap slTimeData #1");
            Assert.Equal("", phone.Run("type 8:00 AM"));

            var screen = phone.Run("show");
            Assert.Contains("The out time must be after the in time.", screen);
            Assert.DoesNotContain("08:00 AM", screen);
            phone.Run("tap OK");
        }

        private static Host.Phone SignInToHome()
        {
            Auth.AuthFlow.SignIn("demo", "secret");
            TestApp.Server.ClearRequests();
            return TestApp.Phone;
        }

        /// <summary>The chat SDK's client as the binding hands it to the listeners (its calls go to the Android stand-in).</summary>
        private static IConversationsClient ChatClient() => (IConversationsClient)Activator.CreateInstance(
            typeof(IConversationsClient).Assembly.GetType("Twilio.Conversations.IConversationsClientInvoker"),
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
            null, new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }, null);
    }
}
