/*
 * Handles the pay details page's "see all" presses for other earnings and accruals. Each handler
 * reads the paystub details from the resolved view model. A missing or empty list clears the
 * formatted data and sets a message, while a non-empty list passes its formatted data to the
 * PayDetailTaxes route through Shell navigation.
 */
#pragma warning disable CA1416

using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Services;
using DralaVan.Shared.Views;

namespace DralaVan.Modules.Pay.Views;

public partial class PayDetails : ContentPage
{
    public PayDetails()
    {
        InitializeComponent();

        // The view model is resolved after InitializeComponent, and both handlers act only while
        // BindingContext is still this type.
        BindingContext = ViewModelContainer.Resolve<PayDetailsViewModel>();
    }

    private void SeeAllTaxDetail_OnPressed(object sender, EventArgs e)
    {
        if (BindingContext is PayDetailsViewModel vm)
        {
            // A null list makes Count null, so this one test covers both a missing list and an
            // empty one.
            if (vm.PaystubDetails.OtherEarnings?.Count == null || vm.PaystubDetails.OtherEarnings?.Count == 0)
            {
                vm.PaystubDetails.FormattedOtherEarnings = null;
                vm.PaystubDetails.OtherEarningsDisplay = "There are no other earnings to display.";
            }
            else
            {
                // These are the same keys the accruals handler uses, so one route serves both
                // lists.
                var navigationParameters = new Dictionary<string, object> { { "taxTitle", "Other Earnings" }, { "formattedPayData", vm.PaystubDetails.FormattedOtherEarnings } };
                Shell.Current.GoToAsync(nameof(PayDetailTaxes), navigationParameters);
            }
        }
    }

    private void SeeAllAccrualDetail_OnPressed(object sender, EventArgs e)
    {
        if (BindingContext is PayDetailsViewModel vm)
        {
            // This uses the same null-or-empty rule as other earnings: the message is shown
            // instead of navigating.
            if (vm.PaystubDetails.Accruals?.Count == null || vm.PaystubDetails.Accruals?.Count == 0)
            {
                vm.PaystubDetails.FormattedAccruals = null;
                vm.PaystubDetails.AccrualsDisplay = "There are no accruals to display.";
            }
            else
            {
                var navigationParameters = new Dictionary<string, object> { { "taxTitle", "Accruals" }, { "formattedPayData", vm.PaystubDetails.FormattedAccruals } };
                Shell.Current.GoToAsync(nameof(PayDetailTaxes), navigationParameters);
            }
        }
    }
}
