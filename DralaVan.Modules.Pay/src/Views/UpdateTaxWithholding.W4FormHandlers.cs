/*
 * Event handlers for a tax withholding form page. Each Entry completion or CheckBox change writes
 * the typed value or flag into the static GlobalTaxWithholdingRecord and EmployeeTaxHistory on
 * UpdateTaxWithholdingViewModel. It then sets the matching field's ValidationState from the view
 * model's error-and-text tuples. Several handlers stop before touching validation when
 * EmployeeSignature is non-empty, so a value may still be stored but no state is shown. Handlers
 * that change credits call ReloadSubTotal before copying TotalCredits into SubTotalOfCredits. The
 * page also refreshes its comment lists on a Reload message and drops that subscription on back.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models.Responses.V1.Pay;

namespace DralaVan.Modules.Pay.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateTaxWithholding : ContentPage
    {
        public UpdateTaxWithholding()
        {
            InitializeComponent();

            // The subscription is keyed to this page instance and the Reload constant. Each
            // message rebuilds PersonalGroup's comments from GlobalFormComments and
            // EstimatedGroup's from G4FormComments, reading the global record as it stands at that
            // moment. In this class only OnBackButtonPressed removes it.
            MessagingCenter.Subscribe<UpdateTaxWithholdingViewModel>(this, UpdateTaxWithholdingConstants.Reload,
                _ =>
                {
                    PersonalGroup.FormComments = UpdateTaxWithholdingViewModel.MapEmployeeFormsCommentsToCollection(
                        UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.GlobalFormComments);
                    EstimatedGroup.FormComments = UpdateTaxWithholdingViewModel.MapEmployeeFormsCommentsToCollection(
                        UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.G4FormComments);
                });
        }

        protected override bool OnBackButtonPressed()
        {
            // Unsubscribing before leaving keeps later Reload messages from reaching this page.
            // Returning the base result keeps the default back handling.
            MessagingCenter.Unsubscribe<UpdateTaxWithholdingViewModel>(this, UpdateTaxWithholdingConstants.Reload);
            return base.OnBackButtonPressed();
        }

        #region "W4 2020"

        //Form Validation Events. Fires when Picker selection is changed or entry is completed
        //Current implementation only forces field to enter input if content does not have an error message
        public virtual void OLDOtherDependentCreditCompleted(object sender, System.EventArgs e)
        {
            // With no per-dependent amount stored, a signed form returns at once. An unsigned form
            // is marked Error but falls through, so the entry text below is still parsed and the
            // state may then be reset to Valid.
            if (!UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.OtherDependentCredit.HasValue)
            {
                if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
                {
                    return;
                }
                else
                {
                    OtherDependentsCreditField.ValidationState = ValidationState.Error;
                }
            }

            if (sender is Entry entry)
            {
                // The value is cut at the first '.', so "2000.50" is stored as 2000. TryParse
                // leaves 0 when the text is empty or does not parse, so such text is stored as 0.
                if (entry.Text?.Contains(".") == true)
                {
                    var splitCurrency = entry.Text.Split('.');
                    _ = double.TryParse(splitCurrency[0], out var parsedValue);
                    UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.OtherDependentCredit = parsedValue;
                }
                else
                {
                    _ = double.TryParse(entry.Text, out var parsedValue);
                    UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.OtherDependentCredit = parsedValue;
                }

                // Parsing runs before this check, so a signed form still gets its value stored;
                // only the validation update is skipped.
                if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
                {
                    return;
                }

                // The qualified-credit tuple is reused for this field. Only its error flag decides
                // the state; the text part is discarded.
                UpdateTaxWithholdingViewModel.OLDIsQualifiedCreditErrorAndText.Deconstruct(out var hasError, out var _);

                OtherDependentsCreditField.ValidationState = hasError ? ValidationState.Error : ValidationState.Valid;
            }
        }

        public virtual void OLDFilingStatusPickerCompleted(object sender, System.EventArgs e)
        {
            // A missing filing status is an Error only on an unsigned form. In both cases the
            // handler returns without consulting the view model's filing-status tuple.
            if (UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.FilingStatus == null)
            {
                if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
                {
                    return;
                }

                FilingStatusField.ValidationState = ValidationState.Error;
                return;
            }

            if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
            {
                return;
            }

            // With a status chosen and no signature, the view model's filing-status check alone
            // decides between Error and Valid.
            UpdateTaxWithholdingViewModel.OLDIsFilingStatusErrorAndText.Deconstruct(out var hasError, out _);
            FilingStatusField.ValidationState = hasError ? ValidationState.Error : ValidationState.Valid;
        }

        public virtual void OLDJointCustodyDependentCreditCompleted(object sender, System.EventArgs e)
        {
            // An unchecked joint custody box resets the field to None and returns, so no error
            // shows for a question that is switched off.
            if (UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.HasNumberOfJointCustodyDependents == false)
            {
                JointCustodyDependentsField.ValidationState = ValidationState.None;
                return;
            }

            // The flag above is read from the global record, but the count is read from
            // EmployeeTaxHistory. A missing count on an unsigned form sets Error and falls
            // through, and the credit tuple below then sets the final state.
            if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.NumberOfJointCustodyDependents == null)
            {
                if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
                {
                    return;
                }
                else
                {
                    JointCustodyDependentsField.ValidationState = ValidationState.Error;
                }
            }

            if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
            {
                return;
            }

            UpdateTaxWithholdingViewModel.OLDIsQualifiedCreditErrorAndText.Deconstruct(out var hasError, out _);

            JointCustodyDependentsField.ValidationState = hasError ? ValidationState.Error : ValidationState.Valid;
        }

        public virtual void OLDQualifiedDependentCreditCompleted(object sender, System.EventArgs e)
        {
            // A null credit on an unsigned form is marked Error but not returned from. An Entry
            // sender then parses and stores a value, so the state is overwritten further down.
            if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.QualifiedDependentCredit == null)
            {
                if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
                {
                    return;
                }
                else
                {
                    QualifiedDependentsCreditField.ValidationState = ValidationState.Error;
                }
            }

            if (sender is Entry entry)
            {
                if (entry.Text?.Contains('.') == true)
                {
                    var splitCurrency = entry.Text.Split('.');
                    // Only the whole-number part before the first '.' is checked and stored, so
                    // cents are dropped. For example, "1500.75" checks as 1500 and saves 1500.
                    // TryParse leaves 0 when the text does not parse, so bad text passes the max
                    // check and is stored as 0.
                    _ = double.TryParse(splitCurrency[0], out var parsedValue);
                    // Values above the limit 999999999999 are rejected. The max-value error flag
                    // is raised, and QualifiedFieldMaxValue is taken from the
                    // QualifiedDependentCredit entry in the G4 field list, or null if there is
                    // none. The field shows Error and nothing is stored, so the earlier credit
                    // stays.
                    if (parsedValue > 999999999999)
                    {
                        UpdateTaxWithholdingViewModel.IsQualifiedCreditMaxValueError = true;
                        UpdateTaxWithholdingViewModel.QualifiedFieldMaxValue =
                            UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.G4FormSpecificFields.FormFieldList
                                .FirstOrDefault(x => x.FormFieldName == FormFieldNames.QualifiedDependentCredit)
                                ?.MaximumValue;

                        QualifiedDependentsCreditField.ValidationState = ValidationState.Error;
                        return;
                    }

                    // The double is cast to decimal for storage; only values within the limit
                    // reach this cast.
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.QualifiedDependentCredit =
                        (decimal)parsedValue;
                }
                else
                {
                    // Text with no '.' is parsed whole against the same limit. For example, "2500"
                    // stores 2500 and "abc" stores 0.
                    _ = double.TryParse(entry.Text, out var parsedValue);
                    if (parsedValue > 999999999999)
                    {
                        UpdateTaxWithholdingViewModel.IsQualifiedCreditMaxValueError = true;
                        UpdateTaxWithholdingViewModel.QualifiedFieldMaxValue =
                            UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.G4FormSpecificFields.FormFieldList
                                .FirstOrDefault(x => x.FormFieldName == FormFieldNames.QualifiedDependentCredit)
                                ?.MaximumValue;

                        QualifiedDependentsCreditField.ValidationState = ValidationState.Error;
                        return;
                    }

                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.QualifiedDependentCredit =
                        (decimal)parsedValue;
                }


                // Signed forms keep the parsed value but skip validation and the subtotal. Unsigned
                // forms re-run validation, then the credit subtotal is recalculated and shown.
                if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
                {
                    return;
                }

                // Both branches above store a value, so this test passes whenever control reaches
                // it, and the validation state is refreshed from the credit tuple.
                if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.QualifiedDependentCredit.HasValue)
                {
                    UpdateTaxWithholdingViewModel.OLDIsQualifiedCreditErrorAndText.Deconstruct(out var hasError,
                        out _);

                    QualifiedDependentsCreditField.ValidationState =
                        hasError ? ValidationState.Error : ValidationState.Valid;
                }

                // ReloadSubTotal must run before TotalCredits is read so the label shows the
                // recalculated sum. A null total sets the label's Text to null.
                UpdateTaxWithholdingViewModel.ReloadSubTotal();

                SubTotalOfCredits.Text =
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.TotalCredits
                        ?.ToString(CultureInfo.CurrentCulture);
            }
        }
        public virtual void OLDOtherCreditCompleted(object sender, System.EventArgs e)
        {
            // Unlike the handlers above, the signature check comes first, so a signed form changes
            // no state at all here.
            if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
            {
                return;
            }

            // This reads the total other-dependent credit on EmployeeTaxHistory, which
            // ReloadOtherDependentTotalCreditField sets as a product. It does not read the
            // per-dependent amount on the global record.
            if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.OtherDependentCredit == null)
            {
                OtherCreditsField.ValidationState = ValidationState.Error;
            }

            // A null total stays Error. When a total exists and the sender is an Entry, the credit
            // tuple decides between Error and Valid.
            if (sender is Entry)
            {
                if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.OtherDependentCredit != null)
                {
                    UpdateTaxWithholdingViewModel.OLDIsQualifiedCreditErrorAndText.Deconstruct(out var hasError,
                        out _);

                    OtherCreditsField.ValidationState = hasError ? ValidationState.Error : ValidationState.Valid;
                }
            }
        }

        public virtual void OLDHasTotalCreditCheckChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                // The flag is stored before either branch runs. Unchecking clears TotalCredits so
                // no stale total remains.
                UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.HasTotalCredits = checkBox.IsChecked;
                if (checkBox.IsChecked)
                {
                    // The tuple is discarded, so this line takes effect only through whatever the
                    // property getter itself does.
                    _ = UpdateTaxWithholdingViewModel.IsQualifiedCreditErrorAndText;
                }
                else
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.TotalCredits = null;
                }
            }
        }

        public virtual void OLDIncomeAmountCompleted(object sender, System.EventArgs e)
        {
            // A signed form returns before anything else. A null AdditionalIncome is marked Error
            // and returns, so the Entry branch below only runs with an income present.
            if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
            {
                return;
            }

            if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.AdditionalIncome == null)
            {
                IncomeField.ValidationState = ValidationState.Error;
                return;
            }

            if (sender is Entry)
            {
                if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.AdditionalIncome != null)
                {
                    UpdateTaxWithholdingViewModel.OLDIsQualifiedCreditErrorAndText.Deconstruct(out var hasError,
                        out _);

                    IncomeField.ValidationState = hasError ? ValidationState.Error : ValidationState.Valid;
                }
            }
        }

        //If the hasAdditionalIncome checkbox is cleared, the estimated fields are reloaded; otherwise validation happens
        public virtual void OLDHasAdditionalIncomeCheckChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.HasAdditionalIncome = checkBox.IsChecked;
                // Unchecking sets AdditionalIncome to 0 rather than null. ReloadFieldsBelowA then
                // recalculates the estimate fields, and the deductions and estimated amount
                // entries are refilled from Line8EstimatedAnnualDeductions and
                // Line9PartOfTotalEstimatedAnnualIncome. This return comes before the signature
                // check, so the reset happens on signed forms too.
                if (!checkBox.IsChecked)
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.AdditionalIncome = 0;
                    UpdateTaxWithholdingViewModel.ReloadFieldsBelowA();
                    DeductionsEntry.Text =
                        UpdateTaxWithholdingViewModel.EmployeeTaxHistory.Line8EstimatedAnnualDeductions?.ToString(
                            CultureInfo.CurrentCulture);
                    EstimatedAmountEntry.Text =
                        UpdateTaxWithholdingViewModel.EmployeeTaxHistory.Line9PartOfTotalEstimatedAnnualIncome?
                            .ToString(CultureInfo.CurrentCulture);
                    return;
                }

                if (!string.IsNullOrEmpty(UpdateTaxWithholdingViewModel.EmployeeTaxHistory.EmployeeSignature))
                {
                    return;
                }

                // While checked with no income stored, the field is shown Valid rather than Error,
                // so an error appears only after the entry is completed.
                if (UpdateTaxWithholdingViewModel.EmployeeTaxHistory.AdditionalIncome != null)
                {
                    UpdateTaxWithholdingViewModel.OLDIsQualifiedCreditErrorAndText.Deconstruct(out var hasError,
                        out _);

                    IncomeField.ValidationState = hasError ? ValidationState.Error : ValidationState.Valid;
                }
                else
                {
                    IncomeField.ValidationState = ValidationState.Valid;
                }
            }
        }

        public void OLDHasJointCustodyDependentCreditCheckChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.HasNumberOfJointCustodyDependents =
                    checkBox.IsChecked;

                // Both branches clear the joint custody count, so toggling the box either way
                // discards an earlier entry. Only unchecking recalculates and shows the subtotal.
                if (!checkBox.IsChecked)
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.NumberOfJointCustodyDependents = null;
                    UpdateTaxWithholdingViewModel.ReloadSubTotal();
                    SubTotalOfCredits.Text =
                        UpdateTaxWithholdingViewModel.EmployeeTaxHistory.TotalCredits?.ToString(
                            CultureInfo.CurrentCulture);
                }
                else
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.NumberOfJointCustodyDependents = null;
                }
            }
        }

        public void OLDHasOtherDependentCheckChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.HasNumberOfOtherDependents =
                    checkBox.IsChecked;

                // Both branches clear the count. Checking then calls
                // ReloadOtherDependentTotalCreditField, which treats the null count as 0, so the
                // total other-dependent credit becomes 0 and both labels are refreshed.
                if (!checkBox.IsChecked)
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.NumberOfOtherDependents = null;
                    UpdateTaxWithholdingViewModel.ReloadSubTotal();
                    SubTotalOfCredits.Text =
                        UpdateTaxWithholdingViewModel.EmployeeTaxHistory.TotalCredits?.ToString(
                            CultureInfo.CurrentCulture);
                }
                else
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.NumberOfOtherDependents = null;
                    ReloadOtherDependentTotalCreditField();
                }
            }
        }

        public void OLDHasOtherDependentCreditCheckChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox checkBox)
            {
                UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.HasOtherDependentCredit = checkBox.IsChecked;
                // Here the per-dependent amount on the global record is cleared, not a count.
                // Unchecking only recalculates the subtotal. Checking rebuilds the total as count
                // × 0 = 0 and refreshes the credit and subtotal labels.
                if (!checkBox.IsChecked)
                {
                    UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.OtherDependentCredit = null;
                    UpdateTaxWithholdingViewModel.ReloadSubTotal();
                    SubTotalOfCredits.Text =
                        UpdateTaxWithholdingViewModel.EmployeeTaxHistory.TotalCredits?.ToString(
                            CultureInfo.CurrentCulture);
                }
                else
                {
                    UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.OtherDependentCredit = null;
                    ReloadOtherDependentTotalCreditField();
                }
            }
        }

        /// <summary>
        /// The total other-dependent credit is the stored count times the per-dependent amount,
        /// with either null treated as 0. For example, 3 dependents at 500 give 1500, and a missing
        /// count gives 0. The product is cast to decimal into EmployeeTaxHistory, and
        /// ReloadSubTotal then runs so the subtotal includes it. Both labels are then shown in the
        /// current culture.
        /// </summary>
        public virtual void ReloadOtherDependentTotalCreditField()
        {
            var otherDependents = UpdateTaxWithholdingViewModel.EmployeeTaxHistory.NumberOfOtherDependents ?? 0;
            UpdateTaxWithholdingViewModel.EmployeeTaxHistory.OtherDependentCredit =
                (decimal)(otherDependents * (UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord
                    .OtherDependentCredit ?? 0));

            UpdateTaxWithholdingViewModel.ReloadSubTotal();
            OtherCreditsField.Text =
                UpdateTaxWithholdingViewModel.EmployeeTaxHistory.OtherDependentCredit?.ToString(
                    CultureInfo.CurrentCulture);
            SubTotalOfCredits.Text =
                UpdateTaxWithholdingViewModel.EmployeeTaxHistory.TotalCredits?.ToString(
                    CultureInfo.CurrentCulture);
        }

        #endregion

        #region "W4 2015" Not Used for now

        public void OLDExemptionsAllowanceCompleted(object sender, System.EventArgs e)
        {
            if (sender is Entry entry)
            {
                // Empty or non-numeric text is flagged and not stored, so the old value stays.
                if (string.IsNullOrEmpty(entry.Text) || !int.TryParse(entry.Text, out var allowances))
                {
                    ExemptionAllowanceField.ValidationState = ValidationState.Error;
                    return;
                }

                // Only text that int.TryParse accepts is stored. For example, "2" stores 2, while
                // "2.5" fails the parse and is flagged Error.
                UpdateTaxWithholdingViewModel.GlobalTaxWithholdingRecord.NumberOfAllowances = allowances;
            }
        }

        public void OLDAdditionalSurtaxCompleted(object sender, System.EventArgs e)
        {
            if (sender is Entry entry)
            {
                // Empty or non-numeric text is flagged and not stored, so the old value stays.
                if (string.IsNullOrEmpty(entry.Text) || !decimal.TryParse(entry.Text, out var amount))
                {
                    AdditionalTaxField.ValidationState = ValidationState.Error;
                    return;
                }

                // decimal.TryParse uses the current culture and keeps the fraction, unlike the
                // credit handlers above, which cut the text at '.' before parsing.
                UpdateTaxWithholdingViewModel.EmployeeTaxHistory.AdditionalWithholdingAmount = amount;
            }
        }

        #endregion

        #region Check Changed methods for when the UI should update its validation state

        public virtual void OLDQualifiedHasChildDependentCreditCheckChanged(object sender, System.EventArgs e)
        {
            if (sender is CheckBox checkbox)
            {
                // Either direction clears QualifiedDependentCredit and reads
                // IsQualifiedCreditErrorAndText. Checking shows the tuple's error flag. Unchecking
                // discards the tuple and sets None, so the field stays neutral while the box is
                // off.
                if (checkbox.IsChecked)
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.QualifiedDependentCredit = null;
                    UpdateTaxWithholdingViewModel.IsQualifiedCreditErrorAndText.Deconstruct(out var hasError, out _);

                    QualifiedDependentsCreditField.ValidationState = hasError ? ValidationState.Error : ValidationState.Valid;
                }
                else
                {
                    UpdateTaxWithholdingViewModel.EmployeeTaxHistory.QualifiedDependentCredit = null;
                    UpdateTaxWithholdingViewModel.IsQualifiedCreditErrorAndText.Deconstruct(out _, out _);
                    QualifiedDependentsCreditField.ValidationState = ValidationState.None;
                }
            }
        }

        #endregion
    }
}
