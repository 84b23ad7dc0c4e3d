/*
 * Shows the expense item in a popup whose XAML bindings resolve against the injected view model,
 * and closes it when the dismiss control is clicked.
 */
using System;
using CommunityToolkit.Maui.Views;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseItemModelPopup : Popup
{
    private ExpenseItemModelPopupViewModel _vm;

    public ExpenseItemModelPopup(ExpenseItemModelPopupViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
        _vm = vm;
    }

    private void Dismiss_Clicked(object sender, EventArgs e)
    {
        Close();
    }
}
