using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Tests.Start;

namespace DralaVan.Tests.Pay
{
    public class PayTests
    {
        [Fact]
        public void Pay_ShowsTheRecentPaystubs()
        {
            var phone = PaySession.OpenPay();

            var vm = phone.ViewModel<PayViewModel>();
            Assert.True(vm.HasPay);
            Assert.Equal("11/27/2026", vm.PaystubListItems[0].FormattedDate);
            Assert.Single(PaySession.Sent("GET", "/clients/1001/employees/7001/paystubs"));
        }

        [Fact]
        public void Paystub_ShowsEarningsTaxesAndDeductions()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap 11/27/2026");

            var screen = phone.Run("show");
            Assert.Contains("$1,654.32", screen);
            Assert.Contains("Overtime", screen);
            Assert.Contains("$515.68", screen);
            Assert.Contains("401(k)", screen);
            Assert.Single(PaySession.Sent("GET", "/paystubs/3f0c1a52-0d7e-4d43-9d5a-000000000103"));
        }

        [Fact]
        public void Paystub_AFailedLoadShowsTheRetry_WhichLoadsTheDetails()
        {
            var phone = PaySession.OpenPay();
            const string details = "GET/mobilepayrollservice/api/v3/paydetails/clients/_/employees/_/paystubs/_";
            TestApp.WithAnswer(details + ".status", "500", () => TestApp.WithAnswer(details + ".json", "{}", () =>
            {
                phone.Run("tap 11/27/2026");
                TestApp.WaitFor(() => phone.ViewModel<PayDetailsViewModel>().RefreshObj.DataRefresh);
                Assert.Contains("[button] Retry", phone.Run("show"));
            }));

            phone.Run("tap Retry");
            TestApp.WaitFor(() => phone.ViewModel<PayDetailsViewModel>().HasPaystubDetails);
            var screen = phone.Run("show");
            Assert.Contains("$1,654.32", screen);
            Assert.DoesNotContain("[button] Retry", screen);
        }

        [Fact]
        public void ComparePaystubs_ComputesTheVariances()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap 11/27/2026");
            phone.Run("tap Compare paystubs");
            phone.Run("tap 11/13/2026");

            var data = phone.ViewModel<ComparePayStubsViewModel>().ComparePayStubsData;
            Assert.Equal(1954.90m, data.Accruals.FromTotal);
            Assert.Equal(2089.60m, data.Accruals.ToTotal);
            var overtime = data.AccrualsDistribution.Single(x => x.Code == "Overtime");
            Assert.True(overtime.ShowVarianceIcon && overtime.IsPositiveVariance);
            Assert.False(data.AccrualsDistribution.Single(x => x.Code == "Regular").ShowVarianceIcon);
            // a row's marker is an up arrow for a rise and a down arrow for a fall
            var markers = phone.RunOnUi(() => ((IVisualTreeElement)phone.CurrentPage).GetVisualTreeDescendants().OfType<Image>()
                .Where(i => i.BindingContext is PaystubItemVariance)
                .ToDictionary(i => ((PaystubItemVariance)i.BindingContext).Code, i => (i.Source as FFImageLoading.Maui.EmbeddedResourceImageSource)?.ResourceName));
            Assert.EndsWith("arrow_up_right_regular.svg", markers["Overtime"]);
            Assert.EndsWith("arrow_down_right_regular.svg", markers["Federal Income Tax"]);
            // the earlier stub is the "from" one whichever was picked first
            Assert.Single(PaySession.Sent("GET", "/fromPaystub/3f0c1a52-0d7e-4d43-9d5a-000000000102/toPaystub/3f0c1a52-0d7e-4d43-9d5a-000000000103"));
        }

        [Fact]
        public void AllPaystubs_ListsAndSearches()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap All paystubs");

            var vm = phone.ViewModel<AllPaystubsViewModel>();
            Assert.Equal(3, vm.PaystubListItems.Count);
            phone.RunOnUi(() => { vm.SearchTextChangedCommand.Execute(new TextChangedEventArgs("", "10/")); return 0; });
            Assert.Equal("10/30/2026", Assert.Single(vm.PaystubListItems).FormattedDate);
        }

        /// <summary>Opens the paperless options from the Pay page, once their list shows.</summary>
        private static DralaVan.Host.Phone OpenPaperless()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap Paperless options");
            Assert.Contains("1095-C", phone.Run("show"));
            return phone;
        }

        [Fact]
        public void Paperless_SigningAConsentSendsItWithTheSignature()
        {
            var phone = OpenPaperless();

            phone.Run("tap 1095-C");
            // The signature is the server's (its entry is read-only and takes no typing).
            Assert.Contains("[entry] Sign and continue: Dana Demo", phone.Run("show"));
            Assert.Equal("disabled", phone.Run("type Sign and continue Someone Else"));
            phone.Run("tap Sign and continue");

            var sent = Assert.Single(PaySession.Sent("POST", "/paperlessoptions"));
            Assert.Contains("\"consentId\":2", sent.Body);
            Assert.Contains("\"hasConsented\":true", sent.Body);
            Assert.Contains("\"signature\":\"Dana Demo\"", sent.Body);
        }

        [Fact]
        public void Paperless_PullToRefreshLoadsTheOptionsAgainAndStops()
        {
            var phone = OpenPaperless();
            TestApp.Server.ClearRequests();

            Assert.Equal("", phone.Run("refresh"));
            var refreshView = phone.RunOnUi(() => ((IVisualTreeElement)phone.CurrentPage).GetVisualTreeDescendants().OfType<RefreshView>().Single());
            TestApp.WaitFor(() => !phone.RunOnUi(() => refreshView.IsRefreshing));

            Assert.False(phone.RunOnUi(() => refreshView.IsRefreshing));
            Assert.Single(PaySession.Sent("GET", "/paperlessoptions"));
            Assert.Contains("1095-C", phone.Run("show"));
        }

        [Fact]
        public void Paperless_AFailedDisableKeepsTheOptionOn()
        {
            var phone = OpenPaperless();
            const string submit = "POST/PayrollEmployeeSetup/v1/employees/_/paperlessoptions";
            TestApp.WithAnswer(submit + ".status", "500", () => TestApp.WithAnswer(submit + ".json", "{}", () =>
            {
                phone.Run("tap W-2");
                phone.Run("tap Disable paperless");
                Assert.Contains("[dialog] An unknown error occurred.", phone.Run("show"));
                phone.Run("tap OK");
            }));

            var w2 = phone.ViewModel<PaperLessDocumentsSummaryViewModel>().PaperLessListItems.Single(x => x.ConsentName == "W-2");
            Assert.True(w2.HasConsented);
            // tapped again, it offers to disable paperless again, not the consent to sign
            phone.Run("tap W-2");
            Assert.Contains("[dialog buttons] Disable paperless", phone.Run("show"));
            phone.Run("tap Cancel request");
        }

        [Fact]
        public void Taxes_ShowsWithholdingElectionsAndTaxDocuments()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap Taxes");

            var screen = phone.Run("show");
            Assert.Contains("Federal Income Tax", screen);
            Assert.Contains("IL - Illinois Income Tax", screen);
            Assert.DoesNotContain("Medicare", screen);
            phone.Run("tap Tax documents");
            Assert.Contains("2024", phone.Run("show"));
        }

        [Fact]
        public void Withholding_UpdateSendsTheNewDependentsAndCredits()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap Taxes");
            phone.Run("tap Federal Income Tax");
            phone.Run("tap Update withholding");

            var vm = phone.ViewModel<UpdateTaxWithholdingViewModel>();
            phone.RunOnUi(() => { vm.UpdateDependantCredit("2", "entryOtherDependants"); return 0; });
            Assert.Equal(1000m, vm.EmployeeTaxWithholding.OtherDependentCredit);
            Assert.Equal(3000d, vm.EmployeeTaxWithholding.TotalCredits);
            phone.Run("tap Submit");

            var sent = Assert.Single(PaySession.Sent("POST", "/PerformApi/EmployeeTaxWithholding")).Body;
            Assert.Contains("NumberOfOtherDependents=2", sent);
            Assert.Contains("OtherDependentCredit=1000", sent);
            Assert.Contains("TotalCredits=3000", sent);
            Assert.Equal("UpdateTaxformPopup", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void Withholding_UpdateOnAFormWithoutOverrideSendsNoOverrideDate()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap Taxes");
            phone.Run("tap IL - Illinois Income Tax");
            phone.Run("tap Update withholding");
            // a mistyped amount is refused with the form's message (the field keeps the text)
            Assert.Equal("", phone.Run("type entryAmount 3.0.0"));
            phone.Run("tap Submit");
            Assert.Contains("[dialog] Enter a valid amount.", phone.Run("show"));
            phone.Run("tap OK");
            phone.Run("type entryAmount 30");
            phone.Run("tap Submit");

            var sent = Assert.Single(PaySession.Sent("POST", "/PerformApi/EmployeeTaxWithholding")).Body;
            Assert.Contains("Amount=30", sent);
            Assert.DoesNotContain("OverrideWithholdingDate", sent);
        }

        [Fact]
        public void UpdateRequest_PendingChangeIsShownAndCancelled()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap Taxes");
            phone.Run("tap IL - Illinois Income Tax");
            phone.Run("tap View request");
            Assert.Contains("$25.00", phone.Run("show"));

            phone.Run("tap Delete request");
            phone.Run("tap Yes");

            Assert.Single(PaySession.Sent("POST", "/workflowinstances/d9e3f4a5-0000-4000-8000-000000000002/Cancel"));
            Assert.Equal("WithholdingTaxDetail", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void DirectDeposit_StepUpThenListThenAddAccount()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap Direct deposit");
            phone.Run("tap Submit");
            Assert.Contains("[dialog] Enter your full Social Security number.", phone.Run("show"));
            phone.Run("back");

            phone.Run("type Enter your Social Security number 123456789");
            phone.Run("tap Submit");
            var groups = phone.ViewModel<DirectDepositViewModel>().CategorizedDirectDepositList;
            Assert.Equal(2, groups.Single().Count);
            Assert.EndsWith("of your earnings Every pay", groups[0].Single(d => d.BankName == "Demo Credit Union").PayDetailsDisplayText);

            phone.Run("tap ico_ddadd");
            phone.Run("type entryRoutingNumber 011000015");
            phone.Run("type entryAccountNumber 5555");
            Assert.Equal("", phone.Run("type entryAmount 5.0.0"));
            phone.Run("tap Save");
            Assert.Contains("[dialog] Enter a valid amount.", phone.Run("show"));
            phone.Run("tap OK");
            phone.Run("type entryAmount 50");
            phone.Run("tap Save");

            Assert.Contains("\"ssn\":\"123456789\"", Assert.Single(PaySession.Sent("POST", "/directdeposit/IdentityVerification")).Body);
            var saved = Assert.Single(PaySession.Sent("POST", "/DirectDepositApi/api/v1/directdeposit")).Body;
            Assert.Contains("\"routingNumber\":\"011000015\"", saved);
            Assert.Contains("\"amount\":50", saved);
            Assert.Equal("DirectDepositView", phone.CurrentPage.GetType().Name);
        }

        [Fact]
        public void PayRates_ShowTheCurrentRateAndItsDetails()
        {
            var phone = PaySession.OpenPay();
            phone.Run("tap My pay rates");
            Assert.Equal(57200d, Assert.Single(phone.ViewModel<MyPayratesViewModel>().MyPayrates).annualRate);

            phone.Run("tap Base rate");
            var screen = phone.Run("show");
            Assert.Contains("03/01/2026 (Current)", screen);
            Assert.Contains("10.00 %", screen);
            phone.Run("tap Transfer Department");
            screen = phone.Run("show");
            Assert.Contains("Warehouse", screen);
            Assert.Contains("Department name", screen);
        }
    }
}
