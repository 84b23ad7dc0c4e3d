using CommunityToolkit.Mvvm.Messaging;
using DralaVan.MAUI.ViewModels;
using DralaVan.Shared.Messages;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Networking;

namespace DralaVan.Tests.Start
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheLoginPage()
        {
            var phone = TestApp.Phone;
            phone.Run("goto //Login");

            Assert.IsType<DralaVan.Modules.Auth.Views.LoginView>(phone.CurrentPage);
            var screen = phone.Run("show");
            Assert.StartsWith("== LoginView", screen);
            Assert.Contains("[entry] User name", screen);
        }

        [Fact]
        public void SignIn_ShowsTheMainTabsTheUsersRightsAllow()
        {
            var phone = TestApp.Phone;
            phone.Run("goto //Login");
            phone.Run("type User name demo");
            phone.Run("tap Continue");
            phone.Run("type Password secret");

            var (location, vm) = phone.RunOnUi(() => (Shell.Current.CurrentState.Location.ToString(), (AppShellViewModel)Shell.Current.BindingContext));
            Assert.Equal("//MainTabBar/Home", location);
            // The sample user (a manager with every privilege) may use the assistant and engage feeds.
            Assert.True(vm.IsAssistantVisible);
            Assert.True(vm.IsEngageVisible);
        }

        [Fact]
        public void RefreshAppMessage_RebuildsTheShell()
        {
            var phone = TestApp.Phone;
            var before = phone.RunOnUi(() => phone.Window.Page);

            phone.RunOnUi(() => WeakReferenceMessenger.Default.Send(new RefreshAppMessage("RefreshApp")));
            phone.Run("goto //Login");

            var after = phone.RunOnUi(() => phone.Window.Page);
            Assert.IsType<DralaVan.MAUI.AppShell>(after);
            Assert.NotSame(before, after);
            Assert.Equal("LoginView", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void ConnectivityLoss_IsWatchedOnlyWhileTheAppIsInFront()
        {
            var phone = TestApp.Phone;
            var window = (IWindow)phone.Window;

            phone.RunOnUi(() => { window.Stopped(); return 0; });
            phone.RunOnUi(() => { phone.Device.Connectivity.Set(NetworkAccess.None); return 0; });
            phone.Settle();
            Assert.DoesNotContain("[dialog]", phone.Run("show"));

            phone.RunOnUi(() => { phone.Device.Connectivity.Set(NetworkAccess.Internet); window.Resumed(); return 0; });
            phone.RunOnUi(() => { phone.Device.Connectivity.Set(NetworkAccess.None); return 0; });
            phone.Settle();
            var screen = phone.Run("show");
            phone.RunOnUi(() => { phone.Device.Connectivity.Set(NetworkAccess.Internet); return 0; });
            phone.Run("back");

            Assert.Contains("[dialog]", screen);
        }
    }
}
