/*
 * Copies a row checkbox's state onto its bound expense item, then recounts the checked expenses on
 * the view model and revalidates.
 */
namespace DralaVan.Modules.Expense.Views;

using System;
using System.Linq;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;

public partial class UnattachedExpenses : ContentPage
{
    private void OnCheckBoxChanged(object sender, CheckedChangedEventArgs e)
    {
        var checkBox = sender as CheckBox;
        if (checkBox != null && checkBox.BindingContext is ExpenseItem expenseItem)
        {
            expenseItem.IsChecked = checkBox.IsChecked;
            var viewModel = (ExpenseMobileViewModel)ViewModel;
            // Recounts the whole list rather than adding or subtracting one; a null list counts as
            // zero.
            viewModel.CheckedExpenses = viewModel.Expenses == null ? 0 : viewModel.Expenses.Count(o => o.IsChecked);
            viewModel.ValidateCheckedExpenses();
        }
    }
}
