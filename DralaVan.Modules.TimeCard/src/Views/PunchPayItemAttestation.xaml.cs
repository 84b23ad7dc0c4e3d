using CommunityToolkit.Mvvm.DependencyInjection;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Validators;


namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PunchPayItemAttestation : ContentPage
{
    PunchPayItemAttestationViewModel _vm;

    public PunchPayItemAttestation(PunchPayItemAttestationViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
    }

    // this is necessary because sometimes we navigate to this page before the payitems page has been completely loaded.
    // in that case it has the data set already but the events fired from the bindable properties won't happen because the binding context hasn't been applied yet
    // seems like a hack, however we can't call this function within OnAppearing because the nav stack might not have been updated yet to know that the payitems page is the back page
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // When the flag is set, returning to this page keeps what was already entered instead of
        // reloading it.
        if (!_vm.DoNotRefreshOnBackNavigation)
        {
            _vm.Initialize();
        }
    }

    private void OnAmountChanged(object sender, TextChangedEventArgs e)
    {
            if (_vm is not null)
            {
                // "0.00" is left as is and never passed to the formatter.
                if (sender is Entry entry && entry.Text != "0.00")
                { NumericValueValidator.FormatValue(entry, 15, 2); }
            }
    }

    private async void HourUnfocused(object sender, FocusEventArgs e)
    {
        if (sender is Entry entry)
        {
            if (!string.IsNullOrWhiteSpace(entry?.Text))
            {
                NumericValueValidator.FormatValue(entry, 2, 2);
                if (await _vm.ValidateInputAmount(entry.Text))
                {
                    // Normalizes to two decimals after validation, for example "7.5" becomes
                    // "7.50" and ".5" becomes "0.50".
                    entry.Text = string.Format("{0:#0.00}", Convert.ToDecimal(entry.Text));
                }
                else
                {
                    // A rejected hour value is cleared rather than kept, so it is not submitted.
                    entry.Text = string.Empty;
                }
            }
        }
        // This runs on every unfocus, including when the field is blank or was just cleared, so
        // the no-pay-item check always sees the latest values.
        _vm.ValidateNoPayItemCheck();
    }
}
