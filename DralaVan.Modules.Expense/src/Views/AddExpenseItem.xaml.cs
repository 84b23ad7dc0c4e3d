/*
 * Page code-behind that records the receipt picker's measured height, hands the send tap to the
 * bound view model, and runs the back command with this page as its parameter.
 */
using CommunityToolkit.Maui.Alerts;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Services;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Common;
using CommunityToolkit.Maui.Core;
using DralaVan.Shared.Localization;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class AddExpenseItem
{
    /// <summary>
    /// Starts at 45 until the picker's first bounds change replaces it.
    /// </summary>
    double receiptPickerHeight= 45;

    private void OnReceiptPickerBoundsChanged(object sender, BoundsChangedEventArgs e)
    {
        receiptPickerHeight = ExpenseReceiptPicker.Bounds.Height;
    }
    private async void OnSendClicked(object? sender, EventArgs e)
    {
        var viewModel = BindingContext as AddExpenseItemViewModel;
        await viewModel?.ExecuteSendCommand();
    }
    private void OnBackTapped(object sender, EventArgs e)
    {
        // The back command runs only when ViewModel and BindingContext are the same object, so any
        // other binding context ignores the tap.
        if (ReferenceEquals(ViewModel, BindingContext))
        {
            ViewModel.BackCommand.Execute(this);
        }
    }
}
