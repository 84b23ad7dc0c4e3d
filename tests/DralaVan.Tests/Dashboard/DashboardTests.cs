using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Modules.Settings.ViewModels;
using DralaVan.Shared.Config;
using DralaVan.Shared.Data.Tables;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Utilities;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;

namespace DralaVan.Tests.Dashboard
{
    public class DashboardTests
    {
        private readonly Host.Phone _phone = TestApp.Phone;

        private FeatureDataModel Tile(DashboardViewModel vm, AppFeature feature) =>
            _phone.RunOnUi(() => vm.Tiles?.FirstOrDefault(t => t.AppFeature == feature));

        /// <summary>Signs in as the sample manager and waits for the Home tab's tiles to load.</summary>
        private DashboardViewModel SignIn()
        {
            _phone.Run("goto //Login");
            _phone.Run("type User name demo");
            _phone.Run("tap Continue");
            _phone.Run("type Password secret");
            _phone.Settle();
            var vm = _phone.RunOnUi(() => (DashboardViewModel)_phone.CurrentPage.BindingContext);
            TestApp.WaitFor(() => Tile(vm, AppFeature.TasksAndNotifications)?.IsDone == true);
            _phone.Settle();
            return vm;
        }

        [Fact]
        public void SignIn_HomeShowsTheUsersTilesWithTheirData_AndATileOpensItsScreen()
        {
            var vm = SignIn();

            Assert.Equal("2 Articles", Tile(vm, AppFeature.CompanyNews).DataRow1);
            Assert.Contains(TestApp.Server.Requests, r => r.Path == "/mobilecompanyservice/api/v1/articles/clients/1001/articlelist");
            var screen = _phone.Run("show");
            Assert.Contains("Next Payday", screen);
            Assert.Contains("7 Tasks", screen);
            Assert.Contains("Shift Pick Up Requests", screen);

            _phone.Run("tap Company News");
            Assert.Equal("CompanyNews", _phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void FailedTile_ShowsItsError_LeavesTheOtherTilesFlags_AndReloadsWhenTapped()
        {
            var vm = SignIn();
            TestApp.WaitFor(() => vm.HasTORBalancesData);
            var nextShiftEmpty = vm.IsNextShiftDetailsEmpty;
            using var failing = ApiServer.ApiServerHost.Start(0, null, Path.Combine(AppContext.BaseDirectory, "Dashboard", "data", "Failing"), ApiServer.ApiServerHost.DefaultDataFolder);
            var config = _phone.Services.GetRequiredService<IAppConfiguration>();
            var baseUrl = config.BaseUrl;
            config.BaseUrl = failing.BaseUrl;
            try
            {
                var news = Tile(vm, AppFeature.CompanyNews);
                _phone.RunOnUi(() => vm.ReloadTile(news)).Wait();
                TestApp.WaitFor(() => Tile(vm, AppFeature.CompanyNews).IsError);
                Assert.True(Tile(vm, AppFeature.CompanyNews).IsError);
                Assert.Contains("Retry", _phone.Run("show"));
                // The Time Off and Schedule tiles' flags stay as their tiles loaded them.
                Assert.True(vm.HasTORBalancesData);
                Assert.Equal(nextShiftEmpty, vm.IsNextShiftDetailsEmpty);
            }
            finally
            {
                config.BaseUrl = baseUrl;
            }

            TestApp.Server.ClearRequests();
            _phone.Run("tap Company News");
            TestApp.WaitFor(() => Tile(vm, AppFeature.CompanyNews).IsDone);
            Assert.Equal("2 Articles", Tile(vm, AppFeature.CompanyNews).DataRow1);
            Assert.Contains(TestApp.Server.Requests, r => r.Path.EndsWith("/articlelist"));
            Assert.Equal("DashboardView", _phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void PayCardTile_WithoutAWalletStatus_ShowsItsError()
        {
            TestApp.WithAnswer("POST/mobileinfrastructureservice/api/v4/GetQuaviVoRedirectInformation.json",
                "{\"status\":\"Enrolled\",\"balance\":215.40,\"payCardWalletStatus\":null,\"payCardWalletBalance\":84.25}", () =>
            {
                var vm = SignIn();
                TestApp.WaitFor(() => Tile(vm, AppFeature.PayCard) is { IsLoading: false });
                Assert.True(Tile(vm, AppFeature.PayCard).IsError);
                Assert.False(Tile(vm, AppFeature.PayCard).IsDone);
            });
        }

        [Fact]
        public void Menu_ListsTheUsersMenuFeatures_AndAnEntryOpensItsScreen()
        {
            SignIn();
            _phone.Run("goto //MainTabBar/Menu");
            var menu = _phone.RunOnUi(() => (NavigationViewModel)_phone.CurrentPage.BindingContext);

            var titles = menu.MenuItems.SelectMany(g => g).Select(i => i.Title).ToList();
            Assert.Contains("Company Directory", titles);
            Assert.DoesNotContain("Engage", titles);
            Assert.Equal("Demo Client - 1001", menu.SelectedClient);

            _phone.Run("tap Company Directory");
            Assert.Equal("CompanyDirectory", _phone.CurrentPage.GetType().Name);
            // The Menu tab keeps its pages: back to its first one for the tests that tap Menu.
            _phone.Run("back");
        }

        [Fact]
        public void Menu_SignOut_EndsTheSessionOnTheLoginScreen()
        {
            SignIn();
            Assert.Contains("[tabs] Home | Schedule | Assistant | Engage | Menu", _phone.Run("show"));

            _phone.Run("tap Menu");
            Assert.Equal("NavigationView", _phone.CurrentPage.GetType().Name);
            _phone.Run("tap Sign out");

            Assert.Equal("LoginView", _phone.CurrentPage.GetType().Name);
            var appUtil = _phone.Services.GetRequiredService<IAppUtil>();
            Assert.False(appUtil.IsValidSession);
            Assert.Null(appUtil.Credentials);
        }

        [Fact]
        public void ExpenseTile_OpensTheExpenseModule_WhereANewReportCarriesTheDepartment()
        {
            SignIn();
            TestApp.Server.ClearRequests();

            _phone.Run("tap Expense");
            Assert.Equal("Expense", _phone.CurrentPage.GetType().Name);
            Assert.Contains("Unattached expenses", _phone.Run("show"));
            _phone.Run("tap Create report");
            _phone.Run("type Enter name Team offsite");
            _phone.Run("tap Create expense report");

            var save = Assert.Single(TestApp.Server.Requests, r => r.Method == "POST" && r.Path.EndsWith("/Reports/save"));
            Assert.Contains("DepartmentUid=501", save.Body);
        }

        [Fact]
        public void CustomizedDashboard_IsHomesNewOrderOnSave()
        {
            var vm = SignIn();
            _phone.Run("tap Menu");
            _phone.Run("tap Settings");
            _phone.Run("tap Customize the dashboard");
            var customization = _phone.RunOnUi(() => (CustomizationViewModel)_phone.CurrentPage.BindingContext);
            TestApp.WaitFor(() => customization.Features.Count > 0);
            Assert.Equal("Time Card", customization.Features[0].Title);
            var db = _phone.Services.GetRequiredService<IFeatureDb>();
            var appUtil = _phone.Services.GetRequiredService<IAppUtil>();
            try
            {
                // Time Card goes down until Time Sheet stands above it (the offline punches' tile
                // may stand between them).
                int Position(string title) => _phone.RunOnUi(() => customization.Features.ToList().FindIndex(f => f.Title == title));
                while (Position("Time Card") < Position("Time Sheet"))
                {
                    var card = customization.Features[Position("Time Card")];
                    _phone.RunOnUi(() => { customization.MoveDownCommand.Execute(card); return 0; });
                }
                _phone.Run("tap Save");
                // Home builds its tiles again, from the saved order.
                int At(AppFeature feature) => _phone.RunOnUi(() => vm.Tiles?.ToList().FindIndex(t => t.AppFeature == feature) ?? -1);
                TestApp.WaitFor(() => At(AppFeature.TimeSheet) is >= 0 and var sheet && sheet < At(AppFeature.TimeCard));
                _phone.Settle();

                var home = _phone.Run("show");
                Assert.StartsWith("== DashboardView //MainTabBar/Home", home);
                var (sheetAt, cardAt) = (home.IndexOf("Time Sheet"), home.IndexOf("Time Card"));
                Assert.True(sheetAt >= 0 && sheetAt < cardAt, home);
            }
            finally
            {
                db.DeleteUserFeatures(appUtil.UserInfo.UserId, appUtil.SelectedClient.ClientId).Wait();
            }
        }

        [Fact]
        public void ManagerTile_OpensTheManagerDashboardOnItsView()
        {
            var home = SignIn();
            // A pull-to-refresh loads the schedule request tiles again, without a second Schedule Requests tile.
            _phone.Run("refresh");
            TestApp.WaitFor(() => !_phone.RunOnUi(() => home.IsRefreshing));
            Assert.Single(_phone.RunOnUi(() => home.Tiles.Where(t => t.Title == "Schedule Requests").ToList()));

            _phone.Run("tap Time Off Requests");
            _phone.Settle();

            Assert.Equal("ManagerDashboard", _phone.CurrentPage.GetType().Name);
            var vm = _phone.RunOnUi(() => (ManagerDashboardViewModel)_phone.CurrentPage.BindingContext);
            Assert.True(vm.IsCurrentlyViewingTimeOff);
            Assert.Contains("Time Off Requests", vm.ManagerViews);

            // The Schedule Requests tile (tagged ManageSchedule) opens the requests, not the schedule.
            _phone.Run("back");
            _phone.Run("tap Schedule Requests");
            Assert.Equal("ManageRequestView", _phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void WalletTile_AsksForAcknowledgementOnce_ThenOpensTheWallet_AndBackLeavesIt()
        {
            var settings = _phone.Services.GetRequiredService<IAppSettings>();
            settings.DidUserAcknowledgeWalletNavigation = false;
            SignIn();

            _phone.Run("tap Zallaria Wallet");
            Assert.Equal("WalletNavigationAckView", _phone.CurrentPage.GetType().Name);
            _phone.Run("tap Got It");
            _phone.Settle();

            Assert.True(settings.DidUserAcknowledgeWalletNavigation);
            Assert.Equal("NORNENIAWebViewPage", _phone.CurrentPage.GetType().Name);

            // Back leaves the wallet for good: a later return to Home does not open it again.
            _phone.Run("back");
            Assert.Equal("DashboardView", _phone.CurrentPage.GetType().Name);
            _phone.Run("tap Company News");
            _phone.Run("back");
            Assert.Equal("DashboardView", _phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void PartnerTiles_OpenTheirSignOnLink_InTheAppOrTheBrowserAsTheServerSays()
        {
            SignIn();

            _phone.Run("tap My Benefits");
            _phone.Settle();
            Assert.Contains("http://127.0.0.1:5080/sso/bswift/launch", _phone.Device.OpenedUrls);

            _phone.Run("tap Retirement");
            _phone.Settle();
            Assert.Equal("GarvenoRetirementPlanView", _phone.CurrentPage.GetType().Name);
            Assert.Contains("[web] http://127.0.0.1:5080/sso/garveno/launch", _phone.Run("show"));
        }

        [Fact]
        public void SyncOfflinePunches_ShowsForAReturningUser_AndTheTapSendsTheStoredPunches()
        {
            var settings = _phone.Services.GetRequiredService<IAppSettings>();
            settings.HasOfflinePunch = true;
            settings.ResetCustomization = true;
            SignIn();
            var appUtil = _phone.Services.GetRequiredService<IAppUtil>();
            var featureDb = _phone.Services.GetRequiredService<IFeatureDb>();
            var punchDb = _phone.Services.GetRequiredService<IPunchDb>();
            // Two punches left unsynced (sign-in sets OfflinePunchEmployeeId), and tiles saved
            // before the app knew of offline punches, so without their tile.
            foreach (var left in punchDb.GetPunchesToSync(settings.OfflinePunchEmployeeId).Result)
                punchDb.DeletePunchAsync(left).Wait();
            var punches = new[] { "2026-12-10T08:00:00", "2026-12-10T16:30:00" }.Select(at => new OfflinePunch { EmployeeId = settings.OfflinePunchEmployeeId, DateTime = at, Status = "Pending" }).ToList();
            punches.ForEach(p => punchDb.SavePunchAsync(p).Wait());
            featureDb.SaveOrUpdateUserFeatures(appUtil.UserInfo.UserId, appUtil.SelectedClient.ClientId, AppConstants.DefaultAppFeatures.Where(f => f.Feature != AppFeature.SyncOfflinePunches).ToList()).Wait();
            try
            {
                var vm = SignIn();
                TestApp.WaitFor(() => Tile(vm, AppFeature.SyncOfflinePunches)?.IsDone == true);
                Assert.Contains("Sync Offline Punches\n[link] 2 unsynced punches", _phone.Run("show"));
                TestApp.Server.ClearRequests();

                _phone.Run("tap Sync Offline Punches");
                TestApp.WaitFor(() => _phone.Toasts.Contains("Offline punches synced successfully"));

                var sent = Assert.Single(TestApp.Server.Requests, r => r.Method == "POST" && r.Path == "/mobiletimepunchservice/api/v1/time/submitofflinepunch");
                Assert.All(punches, p => Assert.Contains(p.DateTime, sent.Body));

                // With nothing left to sync a tap sends nothing, and a punch stored later syncs on the next tap.
                foreach (var left in punchDb.GetPunchesToSync(settings.OfflinePunchEmployeeId).Result)
                    punchDb.DeletePunchAsync(left).Wait();
                TestApp.Server.ClearRequests();
                _phone.Run("tap Sync Offline Punches");
                _phone.Settle();
                Assert.DoesNotContain(TestApp.Server.Requests, r => r.Path == "/mobiletimepunchservice/api/v1/time/submitofflinepunch");
                var later = new OfflinePunch { EmployeeId = settings.OfflinePunchEmployeeId, DateTime = "2026-12-11T08:00:00", Status = "Pending" };
                punchDb.SavePunchAsync(later).Wait();
                punches.Add(later);
                _phone.Run("tap Sync Offline Punches");
                TestApp.WaitFor(() => TestApp.Server.Requests.Any(r => r.Path == "/mobiletimepunchservice/api/v1/time/submitofflinepunch"));
                Assert.Contains(later.DateTime, Assert.Single(TestApp.Server.Requests, r => r.Path == "/mobiletimepunchservice/api/v1/time/submitofflinepunch").Body);
            }
            finally
            {
                punches.ForEach(p => punchDb.DeletePunchAsync(p).Wait());
                featureDb.DeleteUserFeatures(appUtil.UserInfo.UserId, appUtil.SelectedClient.ClientId).Wait();
            }
        }

        [Fact]
        public void EngageAndAssistantTabs_AreLeftThroughTheTabBar()
        {
            SignIn();

            foreach (var (tab, page) in new[] { ("Engage", "CompanyEngagement"), ("Assistant", "ZallariaAssistantView") })
            {
                _phone.Run($"tab {tab}");
                Assert.Equal(page, _phone.CurrentPage.GetType().Name);
                Assert.Contains("[tabs] Home | Schedule | Assistant | Engage | Menu", _phone.Run("show"));
                _phone.Run("tab Home");
                Assert.Equal("DashboardView", _phone.CurrentPage.GetType().Name);
            }
        }

        [Fact]
        public void PushNotification_OpensTheFeatureItNames()
        {
            SignIn();
            var appUtil = _phone.Services.GetRequiredService<IAppUtil>();
            appUtil.MessageType = "Company News";

            _phone.RunOnUi(() => WeakReferenceMessenger.Default.Send(new NotificationMessages(AppFeature.CompanyNews)));
            TestApp.WaitFor(() => _phone.CurrentPage.GetType().Name == "CompanyNews");

            Assert.Equal("CompanyNews", _phone.CurrentPage.GetType().Name);
            Assert.Null(appUtil.MessageType);
        }
    }
}
