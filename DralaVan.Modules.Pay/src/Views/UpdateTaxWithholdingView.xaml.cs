/*
 * Code-behind for a tax-withholding page that moves picked dates into its view model and formats
 * rate and dollar entries as the user edits them. The view model is read once from BindingContext
 * and shared by every handler. Focus handlers strip the % or $ sign so the user edits a bare
 * number. Unfocus handlers pass the stripped text to ValidateError and then add the sign back in a
 * fixed two-decimal format.
 */
namespace DralaVan.Modules.Pay.Views
{
    using System;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using DralaVan.Modules.Pay.ViewModels;

    /// <summary>
    /// View component responsible for displaying UI elements used to update tax withholdings.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateTaxWithholdingView : ContentPage
    {
        private UpdateTaxWithholdingViewModel _vm;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateTaxWithholdingView" /> class.
        /// </summary>
        public UpdateTaxWithholdingView()
        {
            InitializeComponent();
            // The cast runs right after InitializeComponent, so BindingContext must already be set
            // by the XAML; a null context leaves _vm null and the date and validation handlers
            // then throw, and a later BindingContext change is not picked up.
            _vm = (UpdateTaxWithholdingViewModel) BindingContext;
        }

        private void ChangeFromDatePickerFocus(object sender, System.EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Unfocusing an already focused picker first lets the following Focus call take
                // effect again.
                if (datePicker.IsFocused == true)
                {
                    datePicker.Unfocus();
                }

                datePicker.Focus();
            });
        }

        private void ChangeOverrideDatePickerFocus(object sender, System.EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (overrideDatePicker.IsFocused == true)
                {
                    overrideDatePicker.Unfocus();
                }

                overrideDatePicker.Focus();
            });
        }

        public void SetFromDate(object sender, DateChangedEventArgs e)
        {
            _vm.EffectiveStartDate.Value = datePicker.Date;
            // The "/" in this custom format is the current culture's date separator, so the text
            // is not always slash-separated.
            _vm.EffectiveStartDateFormated = datePicker.Date.ToString("MM/dd/yyyy");
        }

        public void SetOverrideDate(object sender, DateChangedEventArgs e)
        {
            // Only the formatted text is updated here; unlike SetFromDate, no date value is
            // written to the view model.
            _vm.OverrideWithholdingDateFormatted = overrideDatePicker.Date.ToString("MM/dd/yyyy");
        }

        private void RateUnfocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                if (!string.IsNullOrWhiteSpace(entry?.Text))
                {
                    // Validation sees the text with % trimmed from both ends only. For example,
                    // "5.5%" is validated as "5.5" and redisplayed as "5.50%"; text that fails to
                    // parse is validated but left as typed.
                    _vm.ValidateError(entry.StyleId, entry.Text.Trim('%'));

                    if (decimal.TryParse(entry.Text.Trim('%'), out decimal rate))
                    {
                        entry.Text = string.Format("{0:#0.00}%", rate);
                    }
                }
                else
                {
                    // Empty input is validated as "0" and shown as "0%", without the two decimals
                    // that parsed values get.
                    _vm.ValidateError(entry.StyleId, "0");

                    entry.Text = string.Format("{0}%", decimal.Zero);
                }
            }
        }

        private void Ratefocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                if (!string.IsNullOrWhiteSpace(entry?.Text))
                {
                    // Stripping the sign on focus pairs with RateUnfocused, which restores it.
                    entry.Text = entry.Text.Trim('%');
                }
            }
        }

        private void EntryUnfocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                // Only these three StyleIds get dollar handling; any other entry wired to this
                // handler is left unchanged.
                if (entry.StyleId == "entryQualifiedDependantCredit" || entry.StyleId == "entryOtherDependantCredit" || entry.StyleId == "entryAmount")
                {
                    if (!string.IsNullOrWhiteSpace(entry?.Text))
                    {
                        _vm.ValidateError(entry.StyleId, entry.Text.Trim('$'));
                        if (decimal.TryParse(entry.Text.Trim('$'), out decimal amount))
                        {
                            // For example, "$12.5" becomes "12.5", then "$12.50".
                            entry.Text = string.Format("${0:#0.00}", amount);
                        }
                    }
                    else
                    {
                        _vm.ValidateError(entry.StyleId, "0");
                        entry.Text = string.Format("${0:#0.00}", decimal.Zero);
                    }
                }
            }
        }

        private void Entryfocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                if (!string.IsNullOrWhiteSpace(entry?.Text))
                {
                    entry.Text = entry.Text.Trim('$');
                }
            }
        }

        private void DependantEntryUnfocused(object sender, FocusEventArgs e)
        {
            if (sender is Entry entry)
            {
                if (!string.IsNullOrWhiteSpace(entry?.Text))
                {
                    // The raw text, including any symbols, is passed on; empty input is ignored
                    // rather than zeroed.
                    _vm.UpdateDependantCredit(entry.Text, entry.StyleId);
                }
            }
        }
    }
}
