using ApiServer;
using DralaVan.Host;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;
using DralaVan.Tests.Start;
using Microsoft.Extensions.DependencyInjection;

namespace DralaVan.Tests.MyProfile
{
    public class MyProfileTests
    {
        private const string Tenant = "0000aaaa-0000-0000-0000-000000000064";
        private const string Person = "00001b5e-0000-0000-0000-0000000003e8";

        private static Phone Phone => TestApp.Phone;

        /// <summary>Signs in as the sample employee and opens the profile (the Menu tab's picture opens MyProfileView).</summary>
        private static string OpenProfile(params string[] taps)
        {
            Phone.Run("goto //Login");
            Phone.Run("type User name demo");
            Phone.Run("tap Continue");
            Phone.Run("type Password secret");
            Assert.Equal("", Phone.Run("goto MyProfileView"));
            Loaded();
            TestApp.Server.ClearRequests();
            foreach (var tap in taps)
                Tap(tap);
            return Phone.Run("show");
        }

        private static void Loaded()
        {
            for (var i = 0; i < 200 && Phone.RunOnUi(() => Phone.CurrentPage?.BindingContext is ViewModelBase { IsBusy: true }); i++)
                Thread.Sleep(25);
            Phone.Settle();
        }

        private static string Tap(string text)
        {
            var tapped = Phone.Run("tap " + text);
            Assert.True(tapped == "", tapped + "\n" + Phone.Run("show"));
            Loaded();
            return Phone.Run("show");
        }

        private static T ViewModel<T>() => Phone.RunOnUi(() => (T)Phone.CurrentPage.BindingContext);

        /// <summary>The request the app sent to a path ending so (waits for it: some saves run unawaited).</summary>
        private static RecordedRequest Sent(string method, string pathEnd, RunningApiServer server = null)
        {
            for (var i = 0; i < 100; i++)
            {
                var request = (server ?? TestApp.Server).Requests.LastOrDefault(r => r.Method == method && r.Path.EndsWith(pathEnd, StringComparison.OrdinalIgnoreCase));
                if (request != null) return request;
                Thread.Sleep(50);
            }
            return null;
        }

        [Fact]
        public void Profile_ShowsJobContactAndAddressFromTheServer()
        {
            var screen = OpenProfile();

            Assert.Contains("Dana Demo", screen);
            Assert.Contains("Operations Manager", screen);
            Assert.Contains("Employed since 04/15/2019", screen);
            Assert.Contains("dana.demo@example.com", screen);
            Assert.Contains("100 Main Street, Springfield, IL 62701", screen);
            Assert.Contains("Points balance: 2.5", screen);
            // The profile's person and tenant key the later hcmcore edits and the contact delete.
            var appUtil = Phone.Services.GetRequiredService<IAppUtil>();
            Assert.Equal((Person, Tenant), (appUtil.PersonId, appUtil.TenantId));
        }

        [Fact]
        public void EditPersonalInfo_RequiresTheFirstNameThenSendsTheName()
        {
            OpenProfile("Edit");
            Phone.Run("type FirstNameEntry ");
            Phone.Run("type LegalNameEntry ");
            Assert.Contains("First name is required", Tap("Save changes"));
            Assert.Null(TestApp.Server.Requests.FirstOrDefault(r => r.Method == "PATCH"));

            Phone.Run("type FirstNameEntry Dani");
            Phone.Run("type LegalNameEntry Danielle");
            Tap("Save changes");

            var sent = Sent("PATCH", $"/hcmcore/v3/tenants/{Tenant}/persons/{Person}");
            Assert.Contains("\"Dani\"", sent.Body);
            Assert.Contains("Danielle", sent.Body);
            Assert.IsType<DralaVan.Modules.MyProfile.Views.MyProfileView>(Phone.CurrentPage);
        }

        [Fact]
        public void EditContact_ShowsTheValidatorsMessagesThenSendsTheContact()
        {
            OpenProfile("Edit contact");
            Phone.Run("type HomeEmailEntry dana@");
            Phone.Run("type ZipCodeEntry 627");
            Phone.Run("type WorkPhoneEntry 55");
            Phone.Run("tap Save Changes");
            Phone.Settle();
            var vm = ViewModel<EditContactViewModel>();
            Assert.Equal("Enter a valid email address", vm.HomeEmailValidationMessage);
            Assert.Equal("Zip code must be 5 or 9 digits", vm.ZipCodeValidationMessage);
            Assert.Equal("Enter a valid phone number", vm.WorkPhoneValidationMessage);
            Assert.Null(TestApp.Server.Requests.FirstOrDefault(r => r.Method == "PATCH"));

            Phone.Run("type WorkPhoneEntry (555) 300-1000");
            Phone.Run("type HomeEmailEntry dana.new@example.com");
            Phone.Run("type ZipCodeEntry 62704");
            Assert.NotNull(Sent("GET", "/clients/1001/employees/7001/zipcodes/62704"));
            Phone.Run("tap Save Changes");

            var sent = Sent("PATCH", $"/hcmcore/v2/tenants/{Tenant}/persons/{Person}");
            Assert.Contains("dana.new@example.com", sent.Body);
            Assert.Contains("\"62704\"", sent.Body);
        }

        [Fact]
        public void PendingChanges_ListsTheChangesAndCancelsTheCheckpoint() => WithServer("legacy-workflows", server =>
        {
            var screen = OpenProfile("View pending");

            Assert.Contains("Dana Demo", screen);
            Assert.Contains("Dec 01, 2026", screen);
            Assert.Contains("dana.old@example.com", screen);
            Assert.Contains("Mobile phone", screen);
            Assert.Contains("New contact details", screen);

            Tap("Cancel changes");
            Assert.Equal("\"22222222-0000-0000-0000-000000000015\"", Sent("POST", "/performapi/api/EmployeeCheckpointInstance/Cancel", server).Body);
            Assert.Contains("[toast] Pending changes canceled", Phone.Run("show"));
        });

        [Fact]
        public void ProcessFlowPending_IsCanceledWithAReason_BackOnTheOneProfilePage()
        {
            // The company's process flows: the work contact change waits (the personal contact
            // section's legacy checkpoint is not shown).
            var profile = OpenProfile();
            Assert.Single(profile.Split('\n'), line => line.Trim() == "[button] View pending");
            Assert.Contains("(555) 300-0000", Tap("View pending"));

            Tap("Cancel changes");
            Tap("Submit");
            Assert.Contains("[toast] error: Enter a reason for canceling", Phone.Run("show"));
            Assert.Null(Sent("PUT", "/cancel"));

            Phone.Run("type Enter a reason for canceling Entered by mistake");
            Tap("Submit");
            var sent = Sent("PUT", "/processflow/v1/company/100/workflow-instances/22222222-0000-0000-0000-000000000016/cancel");
            Assert.Contains("Entered by mistake", sent.Body);
            Loaded();
            Assert.StartsWith("== MyProfileView //MainTabBar/Home/MyProfileView\n", Phone.Run("show").Replace("\r", ""));
            Assert.NotNull(Sent("GET", "/employees/7001/employeeprofile"));
        }

        [Fact]
        public void EmergencyContacts_AreListedEditedAddedAndDeleted()
        {
            var screen = OpenProfile("Emergency contacts");
            Assert.Contains("Alex Demo", screen);
            Assert.Contains("Jordan Demo", screen);

            Assert.Contains("[picker] Relationship: Spouse", Tap("Alex Demo"));
            Phone.Run("type Primary phone (555) 201-9999");
            Tap("Save changes");
            Assert.Contains("(555) 201-9999", Sent("PATCH", "/clients/1001/employees/7001/emergencycontacts/44444444-0000-0000-0000-000000000001").Body);

            Tap("Add emergency contact");
            Assert.Contains("First name is required", Tap("Save changes"));
            Phone.Run("type First name Robin");
            Phone.Run("type Last name Demo");
            Phone.Run("type Primary phone (555) 777-1212");
            Tap("Save changes");
            Assert.Contains("Robin", Sent("POST", "/clients/1001/employees/7001/addemergencycontact").Body);

            Assert.IsType<DralaVan.Modules.MyProfile.Views.EmergencyContacts>(Phone.CurrentPage);
            Tap("Delete");
            Tap("Delete");
            Assert.NotNull(Sent("DELETE", $"/tenants/{Tenant}/persons/{Person}/deleteemergencycontact/44444444-0000-0000-0000-000000000001"));
        }

        [Fact]
        public void ImmunizationRecords_AreListedEditedAndAdded()
        {
            var screen = OpenProfile("Immunization records");
            Assert.Contains("COVID-19 Vaccine", screen);
            Assert.Contains("Negative", screen);

            screen = Tap("COVID-19 Vaccine");
            Assert.Contains("[picker] Manufacturer: Moderna", screen);
            Assert.Contains("vaccination-card.png", screen);
            // A tap on a document's name takes it off the record.
            Assert.DoesNotContain("vaccination-card.png", Tap("vaccination-card.png"));
            Tap("Save changes");
            var update = Sent("PUT", "/mobilehrservice/api/v2/immunization/update").Body;
            Assert.Contains("55555555-0000-0000-0000-000000000001", update);
            Assert.Contains("\"firstImmunizationDate\":\"04/02/2021\"", update);
            Assert.Contains("\"deletedImages\":[\"66666666-0000-0000-0000-000000000001\"]", update);

            Tap("Add immunization or test");
            var vm = ViewModel<EditImmunizationViewModel>();
            Phone.RunOnUi(() => vm.SelectedImmunizationType = "COVID-19 Test");
            Assert.Contains("Fill in the fields this record needs", Tap("Save changes"));
            Phone.RunOnUi(() => vm.SelectedTestResult = "Positive");
            Phone.RunOnUi(() => Phone.CurrentPage.FindByName<DatePicker>("testResultDatePicker").Date = new DateTime(2026, 12, 2));
            Tap("Save changes");
            var test = Sent("POST", "/mobilehrservice/api/v1/antigentest/clients/1001/employees/7001").Body;
            Assert.Contains("\"testResult\":\"Positive\"", test);
            Assert.Contains("\"testDate\":\"12/02/2026\"", test);
        }

        [Fact]
        public void ImmunizationImage_OpensInTheImageViewer()
        {
            var screen = OpenProfile("Immunization records", "vaccination-card.png");

            Assert.IsType<DralaVan.Shared.Views.ImageView>(Phone.CurrentPage);
            Assert.Contains("vaccination-card.png", screen);
            Assert.EndsWith("/files/vaccination-card.png", ViewModel<ImageViewModel>().FileUrl);
        }

        /// <summary>Runs the test with the app's APIM calls answered by a stand-in that lays the named folder over the sample data.</summary>
        private static void WithServer(string folder, Action<RunningApiServer> test)
        {
            using var server = ApiServerHost.Start(0, null, Path.Combine(AppContext.BaseDirectory, "MyProfile", "data", folder), ApiServerHost.DefaultDataFolder);
            var config = Phone.Services.GetRequiredService<DralaVan.Shared.Config.IAppConfiguration>();
            var apim = config.ApimUrl;
            config.ApimUrl = server.BaseUrl + apim[TestApp.Server.BaseUrl.Length..];
            try { test(server); }
            finally { config.ApimUrl = apim; }
        }

        [Fact]
        public void Profile_NotFound_ShowsNoProfile() => WithServer("no-profile", server =>
        {
            var screen = OpenProfile();

            Assert.False(ViewModel<MyProfileViewModel>().HasMyData);
            Assert.DoesNotContain("Dana Demo", screen);
            Assert.DoesNotContain("Emergency contacts", screen);
        });

        [Fact]
        public void EditPersonalInfo_ServerUnreachable_ShowsTheConnectionAlert() => WithServer("refused-save", server =>
        {
            OpenProfile("Edit");
            // The stand-in stops once the form is open, so the save cannot reach it.
            server.Dispose();
            Phone.Run("type FirstNameEntry Dani");

            var screen = Tap("Save changes");
            Assert.Contains("[dialog] Connection failed", screen);
            Assert.DoesNotContain("[busy]", screen);
            Tap("OK");
        });

        [Fact]
        public void EmergencyContactSave_Refused_ShowsTheErrorAndStaysOnTheForm() => WithServer("refused-save", server =>
        {
            OpenProfile("Emergency contacts", "Add emergency contact");
            Phone.Run("type First name Robin");
            Phone.Run("type Last name Demo");
            Phone.Run("type Primary phone (555) 777-1212");

            Assert.Contains("[dialog] Error", Tap("Save changes"));
            Tap("OK");
            Assert.IsType<DralaVan.Modules.MyProfile.Views.EmergencyContactEdit>(Phone.CurrentPage);
            Assert.Contains("[entry] First name: Robin", Phone.Run("show"));
        });

        [Fact]
        public void PointsBalance_ListsTheIncidentsNewestFirst()
        {
            var screen = OpenProfile("Points balance: 2.5");

            Assert.Contains("Points balance for Dana Demo", screen);
            Assert.True(screen.IndexOf("Early departure") < screen.IndexOf("Late arrival"), screen);
        }
    }
}
