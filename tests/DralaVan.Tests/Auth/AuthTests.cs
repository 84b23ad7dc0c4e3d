using DralaVan.Modules.Auth.ViewModels;
using DralaVan.Shared.Config;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Networking;

namespace DralaVan.Tests.Auth
{
    public class AuthTests
    {
        private static DralaVan.Host.Phone Phone => AuthFlow.Phone;

        [Fact]
        public void SampleUser_SignsIn_ToHome()
        {
            TestApp.Server.ClearRequests();
            AuthFlow.SignIn("demo", "secret");

            Assert.Contains("//MainTabBar/Home", AuthFlow.WaitFor("//MainTabBar/Home"));
            var auth = Assert.Single(TestApp.Server.Requests, r => r.Path.EndsWith("/v2_2/Authenticate"));
            Assert.Contains("username=demo", auth.Body);
            Assert.Contains("grant_type=password", auth.Body);
        }

        [Fact]
        public void WrongPassword_ShowsTheServersError()
        {
            using var server = AuthFlow.StartServer("WrongPassword");
            using var _ = AuthFlow.PointAppAt(server);
            AuthFlow.SignIn("demo", "wrong");
            var screen = AuthFlow.WaitFor("[dialog]");
            Phone.Run("tap OK");

            Assert.Contains("[dialog] Sign in error", screen);
            Assert.Contains("[dialog] Please enter a valid user name and password.", screen);
            Assert.Contains("== LoginView", screen);
        }

        [Fact]
        public void EmptyUserName_ShowsTheMessage_AndSendsNothing()
        {
            AuthFlow.LogOut();
            Phone.Run("type User name");
            TestApp.Server.ClearRequests();
            AuthFlow.Run("tap Continue");
            var screen = AuthFlow.WaitFor("[dialog]");
            Phone.Run("tap OK");

            Assert.Contains("[dialog] Please enter a valid user name and password.", screen);
            Assert.Empty(TestApp.Server.Requests);
        }

        [Fact]
        public void MfaUser_ChoosesAChannel_EntersTheCode_ToHome()
        {
            using var server = AuthFlow.StartServer("Mfa");
            using var _ = AuthFlow.PointAppAt(server);
            AuthFlow.SignIn("mfa.user", "secret");
            Assert.StartsWith("== MFASelectView", AuthFlow.WaitFor("== MFASelectView"));

            Phone.Run("tap TextCheck");
            Phone.Run("tap EmailCheck");
            AuthFlow.Run("tap Send my code");
            Assert.StartsWith("== MFAEnterCodeView", AuthFlow.WaitFor("== MFAEnterCodeView"));
            // A code under six characters is refused before it is sent.
            Phone.Run("type 6-digit code 123");
            Phone.Run("tap Submit");
            Assert.Contains("[dialog] The verification code is not valid.", AuthFlow.WaitFor("[dialog]"));
            Phone.Run("tap OK");
            Phone.Run("type 6-digit code 123456");
            AuthFlow.Run("tap Submit");

            Assert.Contains("//MainTabBar/Home", AuthFlow.WaitFor("//MainTabBar/Home"));
            var send = Assert.Single(server.Requests, r => r.Path.EndsWith("/MFA/SendChallenge"));
            Assert.Contains("sessionId=mfa-session-1", send.Query);
            Assert.Contains("choice=Email", send.Query);
            var challenge = Assert.Single(server.Requests, r => r.Path.EndsWith("/MFA/Challenge"));
            Assert.Contains("challengeCode=123456", challenge.Query);
        }

        [Fact]
        public void MfaUser_AlreadyHasACode_ForTheDefaultTextChannel()
        {
            using var server = AuthFlow.StartServer("Mfa");
            using var _ = AuthFlow.PointAppAt(server);
            AuthFlow.SignIn("mfa.user", "secret");
            AuthFlow.WaitFor("== MFASelectView");
            AuthFlow.Run("tap I already have a code");
            var screen = AuthFlow.WaitFor("== MFAEnterCodeView");

            Assert.Equal("SMS", Phone.RunOnUi(() => ((MFAEnterCodeViewModel)Phone.CurrentPage.BindingContext).SelectedOption));
            Assert.Contains("A verification code was sent to:", screen);
            Assert.DoesNotContain(server.Requests, r => r.Path.EndsWith("/MFA/SendChallenge"));
        }

        [Fact]
        public void MfaUser_CancelAndSignOut_ToTheLoginScreen()
        {
            using var server = AuthFlow.StartServer("Mfa");
            using var _ = AuthFlow.PointAppAt(server);
            AuthFlow.SignIn("mfa.user", "secret");
            AuthFlow.WaitFor("== MFASelectView");
            Phone.Run("tap Cancel and sign out");

            Assert.StartsWith("== LoginView", AuthFlow.WaitFor("== LoginView"));
        }

        [Fact]
        public void SsoUser_OpensTheIdentityProvidersPage()
        {
            TestApp.Server.ClearRequests();
            AuthFlow.LogOut();
            Phone.Run("type User name sso.user");
            AuthFlow.Run("tap Continue");
            var screen = AuthFlow.WaitFor("== SSOLoginView");
            Phone.Run("tap Cancel");

            Assert.StartsWith("== SSOLoginView", screen);
            Assert.Contains("[web] http://127.0.0.1:5080/sso/demo/login", screen);
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/v3/GetSSOIdentityProvider") && r.Query == "username=sso.user");
        }

        [Fact]
        public void BiometricsEnabled_TouchIdView_FallsBackToThePassword()
        {
            var settings = Phone.Services.GetRequiredService<IAppSettings>();
            settings.UserName = "demo";
            settings.BiometricAuthenticationEnabled = true;
            try
            {
                Phone.Run("goto //MainTabBar/Home");
                AuthFlow.LogOut();
                Phone.Run("tap Biometric sign in");
                var screen = AuthFlow.WaitFor("[dialog]");
                Phone.Run("tap OK");

                Assert.StartsWith("== TouchIdView", screen);
                Assert.Contains("[dialog] Biometric sign-in is not available on this device. Please sign in with your password.", screen);
                Assert.StartsWith("== LoginView", AuthFlow.WaitFor("== LoginView"));
            }
            finally
            {
                settings.BiometricAuthenticationEnabled = false;
            }
        }

        [Fact]
        public void ConnectivityLost_AfterSignIn_ToTheLoginScreen()
        {
            AuthFlow.SignIn("demo", "secret");
            AuthFlow.WaitFor("//MainTabBar/Home");
            Phone.RunOnUi(() => { Phone.Device.Connectivity.Set(NetworkAccess.None); return 0; });
            AuthFlow.WaitFor("[dialog]");
            Phone.Run("tap OK");
            Phone.RunOnUi(() => { Phone.Device.Connectivity.Set(NetworkAccess.Internet); return 0; });

            Assert.StartsWith("== LoginView", AuthFlow.WaitFor("== LoginView"));
        }

        [Fact]
        public void SessionTimer_RenewsTheTokenBeforeItRunsOut_ThenEndsTheSessionAtTheTimeOut()
        {
            AuthFlow.SignIn("demo", "secret");
            AuthFlow.WaitFor("//MainTabBar/Home");
            var appUtil = Phone.Services.GetRequiredService<IAppUtil>();
            TestApp.Server.ClearRequests();
            Phone.RunOnUi(() =>
            {
                appUtil.Credentials.Expires = DateTimeOffset.Now.AddMilliseconds(200);
                appUtil.RefreshTokenTimer.Interval = TimeSpan.FromMilliseconds(300);
                appUtil.RefreshTokenTimer.Start();
                return 0;
            });
            for (var i = 0; i < 50 && !TestApp.Server.Requests.Any(r => r.Path.EndsWith("/v2_2/RefreshToken")); i++)
                Thread.Sleep(100);
            Phone.Settle();

            Assert.Contains("refresh_token=stand-in-refresh-token", TestApp.Server.Requests.Single(r => r.Path.EndsWith("/v2_2/RefreshToken")).Body);
            Assert.Equal(2099, appUtil.Credentials.Expires.Year);
            Assert.Contains("//MainTabBar/Home", Phone.Run("show"));

            Phone.RunOnUi(() => appUtil.UserInfo.TimeOut = appUtil.SessionTimerTickCount + 1);
            Assert.StartsWith("== LoginView", AuthFlow.WaitFor("== LoginView"));
            Assert.True(appUtil.SessionTimedOut);
        }
    }
}
