/*
 * Code-behind for the add-expense-item page, which feeds user input into the
 * AddExpenseItemViewModel found in BindingContext. When the page is navigated to, it attaches
 * handlers to the dropdowns, radio buttons and location autocomplete, and hides the page overlay.
 * Those handlers copy each selected name or code into the view model, and some recalculate amounts
 * from the quantity or the applied cash advance. Attachments are previewed either as a PDF link or
 * as an image, with Grid_PageOverlayRoot covering the page while loading. A notes-and-actions
 * section is also built in code, with bindings that resolve against the same view model.
 */
using DralaVan.Modules.Expense.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;

namespace DralaVan.Modules.Expense.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddExpenseItem : ContentPage
{
    public string SelectedImagePath { get; set; }

    /// <summary>
    /// Handlers are attached here rather than in the constructor, and the overlay is hidden last so
    /// the page is usable as soon as it appears.
    /// </summary>
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        reasonDropdown.SelectedIndexChanged += reasonDropdown_OnSelectedIndexChanged;

        categoryDropdown.SelectedIndexChanged += categoryDropdown_OnSelectedIndexChanged;

        lengthDropdown.SelectedIndexChanged += lengthDropdown_OnSelectedIndexChanged;

        currencyCodeDropdown.SelectedIndexChanged += currencyCodeDropdown_OnSelectedIndexChanged;

        radbtnItemizedD.CheckedChanged += radbtnItemizedD_OnCheckChanged;

        radbtnItemizedM.CheckedChanged += radbtnItemizedM_OnCheckChanged;

        radbtnItemizedY.CheckedChanged += radbtnItemizedY_OnCheckChanged;

        // The merchant dropdown reports a chosen merchant, while txt_Location raises its own event
        // as the user types a location.
        merchantDropdown.SelectedIndexChanged += MerchantDropdown_OnSelectedIndexChanged_OnSelectedIndexChanged;
        txt_Location.AutocompleteDataSourceChanged += MerchantDropdown_OnAutocompleteDataSourceChanged;

        Grid_PageOverlayRoot.IsVisible = false;
    }

    /// <summary>
    /// Leaving the amount entry blank or whitespace writes "0.00" back into it, so later parsing of
    /// the amount always sees a number.
    /// </summary>
    private void EntryAmount_OnUnfocused(object sender, FocusEventArgs e)
    {
        var bindable = (Microsoft.Maui.Controls.BindableObject)sender;
        BindableProperty property = Entry.TextProperty;
        if (string.IsNullOrWhiteSpace((string)bindable.GetValue(property)))
        {
            bindable.SetValue(property, "0.00");
        }
    }

    /// <summary>
    /// A null SelectedItem, for example after the selection is cleared, is ignored so the view
    /// model keeps its last value.
    /// </summary>
    private void lengthDropdown_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if(((Dropdown)sender).SelectedItem == null)
        {
            return;
        }

        var binding = ((Dropdown)sender).SelectedItem.Name;
        var vm = BindingContext as AddExpenseItemViewModel;
        if (vm != null)
        {
            // The unit-measure marker is set along with the selected length name.
            vm.HasSelectedDistanceUnitMeasure = GeneralTypeIdEnum.ExpenseDistanceUnitMeasure;
            vm.SelectedLength = binding;
        }
    }

    /// <summary>
    /// Text shorter than 3 characters is ignored. Longer text replaces the autocomplete source with
    /// a single suggestion made from the trimmed text, so typing "  Cafe " offers "Cafe".
    /// </summary>
    private void MerchantDropdown_OnAutocompleteDataSourceChanged(object sender, TextChangedEventArgs e)
    {
        var currentText = ((InputView)sender).Text;
        if (currentText.Length < 3)
            return;
        var view = sender as InputView;
        if (view.Text != null && view.Text.Length >= 3)
        {
            // txt_Location is looked up by name from the sender's grandparent, so this depends on
            // that nesting in the layout.
            var dataSource = ((SfAutocomplete)view.Parent.Parent.FindByName("txt_Location")).AutocompleteDataSource;
            if (dataSource.Count >= 20)
                dataSource.RemoveAt(0);
            var suggestions = new AutocompleteDataSource<AutocompleteModel>
            {
                new AutocompleteModel
                {
                    Name = view.Text.Trim(),
                }
            };
            ((SfAutocomplete)view.Parent.Parent.FindByName("txt_Location")).AutocompleteDataSource =  suggestions;
        }
    }

    private void MerchantDropdown_OnSelectedIndexChanged_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (((Dropdown)sender).SelectedItem == null)
        {
            return;
        }

        // The item's Code is cast to int and stored as the preferred merchant id.
        var binding = (int) ((Dropdown)sender).SelectedItem.Code;
        var vm = BindingContext as AddExpenseItemViewModel;
        if (vm != null)
        {
            vm.PreferredMerchantId = binding;
        }
    }

    /// <summary>
    /// The length dropdown is enabled only while this radio button is checked.
    /// </summary>
    private void radbtnItemizedD_OnCheckChanged(object sender, CheckedChangedEventArgs e)
    {
        dropdownLength.IsEnabled = ((RadioButton)sender).IsChecked;
    }
    private void reasonDropdown_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (((Dropdown)sender).SelectedItem == null)
        {
            return;
        }

        // A null selection is skipped, as in the other dropdown handlers.
        var binding = ((Dropdown)sender).SelectedItem.Name;
        var vm = BindingContext as AddExpenseItemViewModel;
        if (vm != null)
        {
            vm.HasSelectedReason = binding;
            // Visible only when exactly one reason matches and its IsHideReimbursable is false.
            // With no match, null == false yields false, so the reimbursable option is hidden.
            // SingleOrDefault throws if more than one reason has that name.
            vm.IsReimbursableVisible = vm.Reasons.SingleOrDefault(x => x.Name == binding)?.IsHideReimbursable==false;
        }
    }

    private void txtNotes_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (BindingContext is AddExpenseItemViewModel vm)
        {
            // The value is stored before the command runs, so the command sees the new text.
            vm.Notes.Value = txtNotes.Text;
            vm.DescriptionTextChangedCommand.Execute(null);
        }
    }

    private void categoryDropdown_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (((Dropdown)sender).SelectedItem == null)
        {
            return;
        }

        var binding = ((Dropdown)sender).SelectedItem.Name;
        var vm = BindingContext as AddExpenseItemViewModel;
        if (vm != null)
        {
            vm.HasSelectedCategory = binding;
        }
    }

    /// <summary>
    /// Works with an SfDropDown whose items are ItemsViewModel instances. It sets only
    /// HasSelectedReason and leaves reimbursable visibility alone.
    /// </summary>
    private void dropdown_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (((SfDropDown)sender).SelectedItem == null)
        {
            return;
        }

        var binding = ((DralaVan.Shared.ViewModels.ItemsViewModel)((SfDropDown)sender).SelectedItem).Name;
        var vm = BindingContext as AddExpenseItemViewModel;
        if (vm != null)
        {
            vm.HasSelectedReason = binding;
        }
    }

    private void radbtnItemizedM_OnCheckChanged(object sender, CheckedChangedEventArgs e)
    {
        // Runs on every change of this radio button, whether it becomes checked or unchecked.
        CalculateSubTotal();
    }

    private void radbtnItemizedY_OnCheckChanged(object sender, CheckedChangedEventArgs e)
    {
        // The length dropdown is hidden while this radio button is checked and shown again when it
        // is cleared.
        dropdownLength.IsVisible = !(((RadioButton)sender).IsChecked);
    }

    private void currencyCodeDropdown_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        if (((Dropdown)sender).SelectedItem == null)
        {
            return;
        }
        var binding = ((Dropdown)sender).SelectedItem.Name;
        var vm = BindingContext as AddExpenseItemViewModel;
        if (vm != null)
        {

            vm.HasSelectedCurrencyCode = binding;
        }
    }

    /// <summary>
    /// Recalculation happens only when a quantity unit has text and the view model is in
    /// quantity-unit mode.
    /// </summary>
    private void txtQuantityUnit_OnCompleted(object sender, EventArgs e)
    {
        if (BindingContext is AddExpenseItemViewModel vm)
        {
            if (txtQuantity != null && !string.IsNullOrEmpty(vm.QuantityUnit.Value))
            {
                if (vm.IsQuantityUnit)
                {
                    if (txtQuantity != null)
                    {
                        // An empty or zero quantity resets the tax rate and the amount to "0.00"
                        // instead of calculating. Text that is not a number is treated the same
                        // way.
                        if (string.IsNullOrEmpty(txtQuantity.Text)
                            || !double.TryParse(txtQuantity.Text, out var quantity)
                            || quantity == 0)
                        {
                            vm.HasTaxRate = 0;
                            vm.Amount.SetValue("0.00");
                        }
                        else
                        {
                            // A valid non-zero quantity leaves the total to the view model's
                            // calculation.
                            vm.CalculateTotal();
                        }
                    }
                }
            }
        }
    }

    private void txtCashAdvanceApplied_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (BindingContext is AddExpenseItemViewModel vm)
        {
            // The recalculation runs only when the event reports differing old and new text. Any
            // such event also makes the amount editable again.
            if (e.OldTextValue != e.NewTextValue)
            {
                txtAmount.IsReadOnly = false;

                if (vm.ApplyCashAdvance && !string.IsNullOrWhiteSpace(vm.CashAdvanceApplied.Value))
                {
                    // A failed parse leaves the value at 0, so non-numeric amount text counts as
                    // zero.
                    double i, j;
                    double.TryParse(vm.CashAdvanceApplied.Value, out i);
                    double.TryParse(txtAmount.Text, out j);

                    // An advance larger than the amount, for example 150 against 100, clears all
                    // cash-advance fields and the amount, and makes the amount editable.
                    if (i > j)
                    {
                        vm.ResetCashadvanceFields = true;
                        vm.CashAdvanced = null;
                        vm.CashAdvanceApplied.Value = null;
                        vm.Amount.Value = null;
                        vm.IsAmountEditable = true;
                    }
                    else
                    {
                        // Otherwise the amount becomes the difference, rounded to two decimals: an
                        // amount of 100 with 30.5 applied gives "69.50".
                        vm.Amount.SetValue(String.Format("{0:0.00}", 
                                                        j - i));
                    }
                }
            }
        }
    }
    #region File Upload UI events
    /// <summary>
    /// The overlay shown by OpenAttachments is hidden whether the image loads or fails, so it never
    /// stays over the page.
    /// </summary>
    private void ImgSource_OnImageLoaded(object sender, ImageLoadingEventArgs e)
    {
        Grid_PageOverlayRoot.IsVisible = false;
    }

    private void ImgSource_OnImageLoadingFailed(object sender, ImageFailEventArgs ee)
    {
        Grid_PageOverlayRoot.IsVisible = false;
    }

    /// <summary>
    /// A cash advance with no attachments opens nothing.
    /// </summary>
    private void OpenAttachments(object sender, EventArgs e)
    {
        if (BindingContext is AddExpenseItemViewModel vm)
        {
            if (vm.IsCashAdvance && vm.Attachments == null)
                return;
            // The ordinal, case-sensitive match must start after the first character, so
            // "receipt.pdf" counts as a PDF but "receipt.PDF" does not.
            if(vm.Filename.IndexOf(".pdf", StringComparison.Ordinal)>0)
            {
                Grid_PageOverlayRoot.IsVisible = true;
                imgSource.IsVisible = false;
                // new Uri throws if FilePathPdf is not a valid absolute URI.
                OpenWebsiteButton.Location = new Uri(vm.FilePathPdf);
                // The overlay is hidden after a fixed 3 seconds. The continuation runs on the UI
                // synchronization context because it changes a view.
                Task.Delay(TimeSpan.FromSeconds(3)).ContinueWith(task => {
                    Grid_PageOverlayRoot.IsVisible = false;
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            else
            {
                Grid_PageOverlayRoot.IsVisible = true;
                // The load is started without awaiting. The overlay is cleared later by the
                // image's loaded or failed handler.
                _ = GetLocalImage(vm);
                imgSource.IsVisible = true;
            }
        }
    }

    /// <summary>
    /// With a connection, the view model loads the image into imgSource. Offline, the stored local
    /// ImagePath becomes the image source.
    /// </summary>
    private async Task GetLocalImage(AddExpenseItemViewModel vm)
    {
        if(DeviceHelper.HasInternetConnection)
        {
            await vm.GetImage(imgSource);
        }
        else
        {
            imgSource.Source = vm.ImagePath;
        }
    }

    #endregion

    #region Notes and actions layout
    /// <summary>
    /// Builds a vertical stack, in display order, of the reimbursable checkbox, the notes editor,
    /// its counter, its error list and four action buttons. The bindings name no source, so they
    /// resolve against whatever BindingContext the section inherits once it is placed on the page.
    /// </summary>
    private View CreateNotesAndActionsSection()
    {
        var reimbursableCheckBox = new CheckBox();
        reimbursableCheckBox.SetBinding(IsVisibleProperty, nameof(AddExpenseItemViewModel.IsReimbursableVisible));
        var reimbursableTap = new TapGestureRecognizer();
        reimbursableTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(AddExpenseItemViewModel.CheckBoxTappedCommand));
        reimbursableCheckBox.GestureRecognizers.Add(reimbursableTap);

        var notesEditor = new Editor();
        // Two-way, so editing writes Notes.Value, and the behavior runs
        // DescriptionTextChangedCommand on each TextChanged.
        notesEditor.SetBinding(Editor.TextProperty, "Notes.Value", BindingMode.TwoWay);
        var notesChangedBehavior = new EventToCommandBehavior { EventName = nameof(Editor.TextChanged) };
        notesChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(AddExpenseItemViewModel.DescriptionTextChangedCommand));
        notesEditor.Behaviors.Add(notesChangedBehavior);

        var notesCounter = new Label();
        notesCounter.SetBinding(Label.TextProperty, nameof(AddExpenseItemViewModel.TextCounterDescription));

        var notesErrors = new VerticalStackLayout();
        // Each item in Notes.Errors is shown as a label bound to the item itself.
        BindableLayout.SetItemTemplate(notesErrors, new DataTemplate(() =>
        {
            var errorLabel = new Label();
            errorLabel.SetBinding(Label.TextProperty, ".");
            return errorLabel;
        }));
        notesErrors.SetBinding(BindableLayout.ItemsSourceProperty, "Notes.Errors");
        // The error list is hidden while Notes.IsValid is true.
        notesErrors.Triggers.Add(new DataTrigger(typeof(VerticalStackLayout))
        {
            Binding = new Binding("Notes.IsValid"),
            Value = true,
            Setters = { new Setter { Property = IsVisibleProperty, Value = false } }
        });

        // Delete and save share IsUnattachedExpense for visibility. Update and save both run
        // SaveCommand and differ only in when they are shown.
        var deleteButton = new Button();
        deleteButton.SetBinding(IsVisibleProperty, nameof(AddExpenseItemViewModel.IsUnattachedExpense));
        deleteButton.SetBinding(Button.CommandProperty, nameof(AddExpenseItemViewModel.DeleteExpenseCommand));

        var updateButton = new Button();
        updateButton.SetBinding(IsVisibleProperty, nameof(AddExpenseItemViewModel.IsEditExpense));
        updateButton.SetBinding(Button.CommandProperty, nameof(AddExpenseItemViewModel.SaveCommand));

        var itemizeButton = new Button();
        itemizeButton.SetBinding(Button.CommandProperty, nameof(AddExpenseItemViewModel.ItemizeCommand));
        itemizeButton.SetBinding(IsVisibleProperty, nameof(AddExpenseItemViewModel.IsItemizedChildEdit));

        var saveButton = new Button();
        saveButton.SetBinding(IsVisibleProperty, nameof(AddExpenseItemViewModel.IsUnattachedExpense));
        saveButton.SetBinding(Button.CommandProperty, nameof(AddExpenseItemViewModel.SaveCommand));

        return new VerticalStackLayout
        {
            reimbursableCheckBox,
            notesEditor,
            notesCounter,
            notesErrors,
            deleteButton,
            updateButton,
            itemizeButton,
            saveButton
        };
    }
    #endregion
}
