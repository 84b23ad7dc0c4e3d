/*
 * Binds the injected view model as the page's binding context and initializes it on navigation.
 * Focus handlers keep entry text as a bare number while it is edited, then add a percent or dollar
 * sign and two decimals when focus leaves.
 */
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Controls;
namespace DralaVan.Modules.Pay.Views;

public partial class AddEditDirectDepositAccountView : ContentPage
{
    private AddEditDirectDepositAccountViewModel _vm;

    public AddEditDirectDepositAccountView(AddEditDirectDepositAccountViewModel vm)
    {
        try
        {
            InitializeComponent();
            BindingContext = vm;
            _vm = vm;

        }
        catch (Exception)
        {
        }
    }
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        // Initialize is skipped while the view model's isVerifyAccount flag is true, so the view
        // model's current state stays as it is.
        if (!_vm.isVerifyAccount)
        {
            _vm.Initialize();
        }
    }

    private void RateUnfocused(object sender, FocusEventArgs e)
    {

        var entry = sender as Entry;

        if(entry is not null)
        {
            if (!string.IsNullOrWhiteSpace(entry?.Text))
            {
                // Trim removes only leading and trailing percent signs, so "12.5%" parses to 12.5
                // and becomes "12.50%". Text that fails to parse is left unchanged.
                if (decimal.TryParse(entry.Text.Trim('%'), out var rate))
                    entry.Text = $"{rate:#0.00}%";
            }
            else
            {
                // decimal.Zero formats as "0", so a blank entry becomes "0%" rather than "0.00%".
                entry.Text = $"{decimal.Zero}%";
            }
        }


    }

    void Ratefocused(object sender, FocusEventArgs e)
    {
        var entry = sender as Entry;

        if (entry is not null)
        {
            if (!string.IsNullOrWhiteSpace(entry?.Text))
            {
                entry.Text = $"{entry.Text.Trim('%')}";
            }
           
        }
    }



    private void AmountUnfocused(object sender, FocusEventArgs e)
    {

        var entry = sender as Entry;

        if (entry is not null)
        {
            if (!string.IsNullOrWhiteSpace(entry?.Text))
            {
                if (decimal.TryParse(entry.Text.Trim('$'), out var amount))
                    entry.Text = string.Format("${0:#0.00}", amount);
            }
            else
            {
                // A blank amount becomes "$0.00", while "$7.5" takes the branch above and becomes
                // "$7.50".
                entry.Text = string.Format("${0:#0.00}",decimal.Zero);
                
            }
           
        }

    }

    void Amountfocused(object sender, FocusEventArgs e)
    {
        var entry = sender as Entry;

        if (entry is not null)
        {
            if(!string.IsNullOrWhiteSpace(entry?.Text))
            {
                entry.Text = $"{entry.Text.Trim('$')}";
            }
           
        }

    }
}
