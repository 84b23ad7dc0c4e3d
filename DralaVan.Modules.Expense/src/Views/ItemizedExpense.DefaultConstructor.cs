/*
 * Gives the ItemizedExpense page a parameterless constructor that only builds its markup-defined
 * controls.
 */
using CommunityToolkit.Maui.Behaviors;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Constants;
using DralaVan.Shared.REST.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ItemizedExpense : ContentPage
{
    public ItemizedExpense()
    {
        // Named controls are null until this call creates them.
        InitializeComponent();
    }
}
