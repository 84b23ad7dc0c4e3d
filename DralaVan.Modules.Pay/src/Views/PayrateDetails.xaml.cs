/*
 * Code-behind for a MAUI page that binds an injected view model and manages focus on the filter
 * picker, refocusing it on request and dropping focus after a selection.
 */
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class PayrateDetails
{
    public PayrateDetails(PayrateDetailsViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }

    private void ChangeFilterPickerFocus(object sender, EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Clearing any existing focus first means the Focus call below always starts from an
            // unfocused picker.
            if (pkrFilter.IsFocused)
            {
                pkrFilter.Unfocus();
            }

            pkrFilter.Focus();
        });
    }

    private void pkrFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (pkrFilter.IsFocused)
            {
                pkrFilter.Unfocus();
            }
        });
    }
}
