using System.Globalization;
using ApiServer;
using DralaVan.Modules.Settings.ViewModels;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Auth;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.Settings
{
    public class SettingsTests
    {
        private static Host.Phone Phone => TestApp.Phone;

        public SettingsTests()
        {
            AuthFlow.SignIn("demo", "secret");
            TestApp.Server.ClearRequests();
        }

        // The Menu tab (DralaVan.Modules.Dashboard's NavigationView) that lists Settings is not built yet: the
        // tests open the screens by route.
        private static T Open<T>(string route, params string[] taps)
        {
            AuthFlow.Run("goto " + route);
            foreach (var tap in taps)
            {
                var tapped = AuthFlow.Run("tap " + tap);
                Assert.True(tapped == "", tapped + "\n" + Phone.Run("show"));
            }
            return (T)Phone.CurrentPage.BindingContext;
        }

        private static RecordedRequest Sent(string method, string pathEnd) =>
            TestApp.Server.Requests.LastOrDefault(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));

        private static string WaitForRequest(string method, string pathEnd)
        {
            for (var i = 0; i < 100 && Sent(method, pathEnd) == null; i++)
                Thread.Sleep(50);
            Phone.Settle();
            return Sent(method, pathEnd)?.Query;
        }

        [Fact]
        public void Settings_LanguageChange_SavesItAndReturnsHomeInTheNewLanguage()
        {
            var settings = Phone.Services.GetRequiredService<IAppSettings>();
            var (ui, culture) = (CultureInfo.DefaultThreadCurrentUICulture, CultureInfo.DefaultThreadCurrentCulture);
            var vm = Open<SettingsViewModel>("Settings");
            Assert.Contains("English", Phone.Run("show"));
            try
            {
                Phone.RunOnUi(() => vm.SelectedLanguage = "Español");
                AuthFlow.WaitFor("== ");
                Phone.Settle();

                Assert.Equal(("es-us", true), (settings.AppLanguage, settings.AppLanguageChanged));
                Assert.Equal("es-US", CultureInfo.DefaultThreadCurrentUICulture.Name);
                Assert.Contains("Language changed to Español", Phone.Toasts.Last());
                Assert.Equal("//MainTabBar/Home", Shell.Current.CurrentState.Location.OriginalString);
            }
            finally
            {
                settings.AppLanguage = "en-us";
                settings.AppLanguageChanged = false;
                (CultureInfo.DefaultThreadCurrentUICulture, CultureInfo.DefaultThreadCurrentCulture) = (ui, culture);
            }
        }

        [Fact]
        public void Settings_PushPreferences_WithNotificationsOnOnTheDevice_ShowsThemAndSendsOnlyTheSwitchTapped()
        {
            var vm = Open<NotificationSettingsViewModel>("Settings", "Push notification preferences");
            var screen = AuthFlow.WaitFor("Paycheck available");
            Assert.Contains("Time off approved", screen);
            Assert.Contains("30 mins", screen);

            // The first switch is Time off approved's.
            AuthFlow.Run("tap PrefSwitch");
            Assert.Contains("messageName=Time%20Off%20Request%20Approved&turnNotificationOn=False", WaitForRequest("POST", "UpdateNotificationPreferencesByMessageName"));
            Thread.Sleep(300);
            Assert.Single(TestApp.Server.Requests, r => r.Method == "POST");
            Assert.False(vm.PreferencesDisplay[0].Items[0].AllowNotification);
        }

        [Fact]
        public void NotificationSettings_MasterSwitchOff_AfterConfirmTurnsAllOff()
        {
            var vm = Open<NotificationSettingsViewModel>("NotificationSettings");
            AuthFlow.WaitFor("Paycheck available");

            Phone.RunOnUi(() => { vm.IsMasterSwitchOn = false; vm.MasterSwitchToggleCommand.Execute(null); return 0; });
            var dialog = AuthFlow.WaitFor("[dialog buttons]");
            Phone.Run("tap OK");

            Assert.Contains("You will no longer get any push notifications", dialog);
            Assert.Contains("turnOnNotifications=False", WaitForRequest("POST", "Registration/v2_2/UpdateNotificationPreferences"));
            Assert.Empty(vm.PreferencesDisplay);
        }

        [Fact]
        public void NotificationSettings_ScheduleSwitch_WhenTheSchedulingSyncFails_ShowsTheServersValueAgain()
        {
            const string sync = "POST/paycorschedulingwrapper/employees/performnotificationpreferences";
            TestApp.WithAnswer(sync + ".status", "500", () => TestApp.WithAnswer(sync + ".json", "{}", () =>
            {
                var vm = Open<NotificationSettingsViewModel>("NotificationSettings");
                AuthFlow.WaitFor("Schedule published");

                // The fourth switch is Schedule published's.
                AuthFlow.Run("tap PrefSwitch #4");
                WaitForRequest("POST", "performnotificationpreferences");
                for (var i = 0; i < 100 && TestApp.Server.Requests.Count(r => r.Path.EndsWith("UpdateNotificationPreferencesByMessageName")) < 2; i++)
                    Thread.Sleep(50);
                Phone.Settle();

                Assert.Contains("turnNotificationOn=True", Sent("POST", "UpdateNotificationPreferencesByMessageName").Query);
                Assert.Contains("Schedule published\n[switch on]", Phone.Run("show"));
                Assert.True(vm.PreferencesDisplay[2].Items[0].AllowNotification);
            }));
        }

        [Fact]
        public void NotificationSettings_ServerUnreachable_ShowsTheRetry_WhichLoadsThemOnceItIsBack()
        {
            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            var baseUrl = config.BaseUrl;
            var stopped = ApiServerHost.Start();
            stopped.Dispose();
            config.BaseUrl = stopped.BaseUrl;
            try
            {
                AuthFlow.Run("goto NotificationSettings");
                Assert.Contains("[button] Retry", AuthFlow.WaitFor("[button] Retry"));

                // The server is back at the same address.
                using var back = ApiServerHost.Start(new Uri(stopped.BaseUrl).Port);
                Phone.Run("tap Retry");
                Assert.Contains("Paycheck available", AuthFlow.WaitFor("Paycheck available"));
            }
            finally { config.BaseUrl = baseUrl; }
        }

        [Fact]
        public void ChangePassword_OpensTheWebPageWithTheSessionToken()
        {
            var vm = Open<ChangePasswordViewModel>("Settings", "Change password");
            for (var i = 0; i < 50 && vm.Uri == null; i++)
                Thread.Sleep(50);

            var config = Phone.Services.GetRequiredService<IAppConfiguration>();
            var appUtil = Phone.Services.GetRequiredService<IAppUtil>();
            var token = Phone.Services.GetRequiredService<DralaVan.Shared.Helpers.ITokenHelper>().DecryptToken(appUtil.AuthResult.Access_Credentials.AccessToken);
            Assert.StartsWith(config.WebUrl + "/Accounts/MyAccount/ChangePassword?mobile=true&returnUrl=", vm.Uri);
            Assert.Equal("Bearer " + token, vm.Headers["Authorization"]);
        }

        [Fact]
        public void FaqFeedbackLink_OpensAppFeedback_WhichSubmitsTheIdea()
        {
            Open<AppFeedbackViewModel>("AboutMain", "FAQ", "Question 15", "Submit app feedback");
            Assert.Contains("Submit idea (disabled)", Phone.Run("show"));
            Phone.Run("type Title Dark mode");
            Phone.Run("type Description Please add a dark theme");
            AuthFlow.Run("tap Submit idea");

            var body = Sent("POST", "/mobileMetadataService/api/v1/submitfeedback").Body;
            Assert.Contains("\"idea\":{\"name\":\"Dark mode\"", body);
            Assert.Contains("Please add a dark theme", body);
            Assert.Contains("Your feedback was submitted.", Phone.Toasts.Last());
        }

        [Fact]
        public void About_ShowsTheVersionAndRatesTheAppInTheStore()
        {
            Open<AboutMainViewModel>("AboutMain", "Love the app?");

            var screen = Phone.Run("show");
            Assert.Contains("App version", screen);
            Assert.Contains("English", screen);
            Assert.Contains(Phone.Device.OpenedUrls, u => u.StartsWith("market://details"));
        }

        [Fact]
        public void FaqAndTermsOfUse_ListTheirSectionsAndOpenOne()
        {
            var faq = Open<FAQViewModel>("AboutMain", "FAQ");
            Assert.Equal(15, faq.FAQ.Count);
            Phone.Run("tap Question 2");
            Assert.Contains("Answer to question 2.", Phone.Run("show"));

            AuthFlow.Run("back");
            var terms = Open<TermsOfUseViewModel>("AboutMain", "Terms of use");
            Assert.Equal(12, terms.ToS.Count);
            Assert.True(terms.ToS[0].IsEULA);
        }

        [Fact]
        public void Customization_SavesTheChosenTilesInTheirOrder()
        {
            var appUtil = Phone.Services.GetRequiredService<IAppUtil>();
            var db = Phone.Services.GetRequiredService<IFeatureDb>();
            var vm = Open<CustomizationViewModel>("Settings", "Customize the dashboard");
            for (var i = 0; i < 50 && vm.Features.Count == 0; i++)
                Thread.Sleep(50);
            Phone.Settle();
            var (first, second) = (vm.Features[0], vm.Features[1]);

            Phone.RunOnUi(() => { vm.MoveUpCommand.Execute(second); second.IsSelected = false; return 0; });
            AuthFlow.Run("tap Save");

            var saved = db.GetUserFeaturesOrDefault(appUtil.UserInfo.UserId, appUtil.SelectedClient.ClientId).Result.Item1.Features;
            Assert.Equal((second.Feature, false), (saved[0].Feature, saved[0].IsSelected));
            Assert.Equal((first.Feature, 1), (saved[1].Feature, saved[1].SortOrder));
            db.DeleteUserFeatures(appUtil.UserInfo.UserId, appUtil.SelectedClient.ClientId).Wait();
        }
    }
}
