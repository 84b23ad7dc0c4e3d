/*
 * Connects an approver's expense-detail page to its view model. The constructor builds the page
 * and sets the view model as its binding context, and the static properties supply Binding objects
 * whose paths resolve against that context.
 */
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ApproverExpenseDetail : ContentPage
{
    public ApproverExpenseDetail(ApproverExpenseDetailViewModel? viewModel)
    {
        InitializeComponent();
        // Elements created by InitializeComponent inherit this context. A null view model leaves
        // every binding below without a source.
        BindingContext = viewModel;
    }

    /// <summary>
    /// Each expression-bodied property returns a new Binding on every access, so no instance is
    /// shared between targets. Paths built with nameof follow renames of view-model properties.
    /// </summary>
    internal static BindingBase HasViolationBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.HasViolation));

    internal static BindingBase ToggleChevronCommandBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.ToggleChevronCommand));

    internal static BindingBase IsBlockViolationCountHigherBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.IsBlockViolationCountHigher));

    internal static BindingBase PolicyWarningMessageDisplayBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.PolicyWarningMessageDisplay));

    internal static BindingBase IsPolicyWarningListCollapsedBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.IsPolicyWarningListCollapsed));

    internal static BindingBase WarningMessageBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.WarningMessage));

    /// <summary>
    /// String paths pass through SelectedReport and are not checked at compile time. A null
    /// SelectedReport yields no value.
    /// </summary>
    internal static BindingBase ReportIdBinding =>
        new Binding("SelectedReport.ReportId");

    internal static BindingBase TitleBinding =>
        new Binding("SelectedReport.Title");

    internal static BindingBase DescriptionBinding =>
        new Binding("SelectedReport.Description");

    internal static BindingBase DateRangeBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.DateRange));

    internal static BindingBase TotalAmountBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.TotalAmount));

    /// <summary>
    /// OneWay overrides the target property's default mode. Bindings created without a mode use
    /// that default.
    /// </summary>
    internal static BindingBase CurrencyBinding =>
        new Binding("SelectedReport.Currency", BindingMode.OneWay);

    internal static BindingBase ExpensesBinding =>
        new Binding("SelectedReport.Expenses");

    internal static BindingBase DenyTappedBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.DenyTapped), BindingMode.OneWay);

    internal static BindingBase ApproveTappedBinding =>
        new Binding(nameof(ApproverExpenseDetailViewModel.ApproveTapped), BindingMode.OneWay);
}
