/*
 * Defines reusable bindings for the withholding tax detail page, all created once and held in
 * static fields, so every instance of the page uses the same objects. Bindings whose names start
 * with Form point into GlobalTaxWithholdingRecord and are two-way, so edits flow back into that
 * record. Bindings whose names start with History point into EmployeeTaxHistory and mostly read
 * preformatted values one-way.
 */
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.Pay.Views;

public partial class WithholdingTaxDetail : ContentPage
{
    /// <summary>
    /// The dotted path is resolved at runtime against whatever BindingContext the target element
    /// has: first the GlobalTaxWithholdingRecord property, then HasTwoIncomes on it, so a
    /// misspelled segment shows up only as an unresolved binding, not a compile error.
    /// </summary>
    private static readonly BindingBase FormHasTwoIncomesBinding =
        new Binding("GlobalTaxWithholdingRecord.HasTwoIncomes", BindingMode.TwoWay);

    /// <summary>
    /// Unlike most History bindings, this one is two-way, so a control using it can write
    /// HasTwoIncomes back into EmployeeTaxHistory.
    /// </summary>
    private static readonly BindingBase HistoryHasTwoIncomesBinding =
        new Binding("EmployeeTaxHistory.HasTwoIncomes", BindingMode.TwoWay);

    /// <summary>
    /// Same path and mode as HistoryHasTwoIncomesBinding but a separate object, so it can be given
    /// to a different element.
    /// </summary>
    private static readonly BindingBase HistoryHasTwoIncomesAltBinding =
        new Binding("EmployeeTaxHistory.HasTwoIncomes", BindingMode.TwoWay);

    private static readonly BindingBase FormHasNumberOfQualifiedDependentsBinding =
        new Binding("GlobalTaxWithholdingRecord.HasNumberOfQualifiedDependents", BindingMode.TwoWay);

    /// <summary>
    /// One-way and aimed at a Formatted property, so the control only displays the value and never
    /// writes it back to the history.
    /// </summary>
    private static readonly BindingBase HistoryNumberOfQualifiedDependentsBinding =
        new Binding("EmployeeTaxHistory.NumberOfQualifiedDependentsFormatted", BindingMode.OneWay);

    private static readonly BindingBase FormHasQualifiedDependentCreditBinding =
        new Binding("GlobalTaxWithholdingRecord.HasQualifiedDependentCredit", BindingMode.TwoWay);

    private static readonly BindingBase FormQualifiedDependentCreditBinding =
        new Binding("GlobalTaxWithholdingRecord.QualifiedDependentCredit", BindingMode.TwoWay);

    private static readonly BindingBase HistoryQualifiedDependentCreditBinding =
        new Binding("EmployeeTaxHistory.QualifiedDependentCreditFormatted", BindingMode.OneWay);

    private static readonly BindingBase FormHasNumberOfJointCustodyDependentsBinding =
        new Binding("GlobalTaxWithholdingRecord.HasNumberOfJointCustodyDependents", BindingMode.TwoWay);

    private static readonly BindingBase HistoryNumberOfJointCustodyDependentsBinding =
        new Binding("EmployeeTaxHistory.NumberOfJointCustodyDependentsFormatted", BindingMode.OneWay);

    private static readonly BindingBase FormHasNumberOfOtherDependentsBinding =
        new Binding("GlobalTaxWithholdingRecord.HasNumberOfOtherDependents", BindingMode.TwoWay);

    private static readonly BindingBase HistoryNumberOfOtherDependentsBinding =
        new Binding("EmployeeTaxHistory.NumberOfOtherDependentsFormatted", BindingMode.OneWay);

    private static readonly BindingBase FormHasOtherDependentCreditBinding =
        new Binding("GlobalTaxWithholdingRecord.HasOtherDependentCredit", BindingMode.TwoWay);

    private static readonly BindingBase FormOtherDependentCreditBinding =
        new Binding("GlobalTaxWithholdingRecord.OtherDependentCredit", BindingMode.TwoWay);

    private static readonly BindingBase HistoryOtherDependentCreditBinding =
        new Binding("EmployeeTaxHistory.OtherDependentCreditFormatted", BindingMode.OneWay);

    private static readonly BindingBase FormHasTotalCreditsBinding =
        new Binding("GlobalTaxWithholdingRecord.HasTotalCredits", BindingMode.TwoWay);

    private static readonly BindingBase HistoryTotalCreditsBinding =
        new Binding("EmployeeTaxHistory.TotalCreditsFormatted", BindingMode.OneWay);

    private static readonly BindingBase FormHasAdditionalIncomeBinding =
        new Binding("GlobalTaxWithholdingRecord.HasAdditionalIncome", BindingMode.TwoWay);

    private static readonly BindingBase HistoryAdditionalIncomeBinding =
        new Binding("EmployeeTaxHistory.AdditionalIncomeFormatted", BindingMode.OneWay);

    private static readonly BindingBase FormHasAdditionalDeductionBinding =
        new Binding("GlobalTaxWithholdingRecord.HasAdditionalDeduction", BindingMode.TwoWay);

    private static readonly BindingBase HistoryAdditionalDeductionBinding =
        new Binding("EmployeeTaxHistory.AdditionalDeductionFormatted", BindingMode.OneWay);

    /// <summary>
    /// With no mode given, the binding takes BindingMode.Default, so the direction depends on the
    /// default binding mode of whichever target property it is applied to.
    /// </summary>
    private static readonly BindingBase FormHasAdjustWithholdingBinding =
        new Binding("GlobalTaxWithholdingRecord.HasAdjustWithholding");
}
