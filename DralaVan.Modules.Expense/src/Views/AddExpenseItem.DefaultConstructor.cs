/*
 * Gives the AddExpenseItem view a parameterless constructor whose only work is calling
 * InitializeComponent.
 */
using DralaVan.Modules.Expense.CameraManagers;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Controls.Services.FilePicker;
namespace DralaVan.Modules.Expense.Views;
public partial class AddExpenseItem
{
    /// <summary>
    /// Takes no arguments, so the view can be created without supplying any dependencies.
    /// </summary>
    public AddExpenseItem()
    {
        InitializeComponent();
    }

}
