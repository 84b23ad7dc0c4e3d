/*
 * Builds the mileage expense page by making the injected view model its binding context, then
 * binding the distance input and the cancel and save buttons to that view model's distance and
 * commands.
 */
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Services.Interfaces;
using DralaVan.Shared.Logging;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseMileageEntry : ContentPage
{
	public ExpenseMileageEntry(IUserSession userSession, ExpenseMileageEntryViewModel vm, ILogger logger)
	{
		// Must run first, because it creates the named controls bound below.
		InitializeComponent();

		BindingContext = vm;

		this._logger = logger;
		this._vm = vm;

		// Two-way, so typing a distance updates DistanceMiles, and view model changes show in the
		// input.
		rdDistance.SetBinding(RadNumericInput.ValueProperty, nameof(ExpenseMileageEntryViewModel.DistanceMiles), BindingMode.TwoWay);
		btnCancel.SetBinding(Button.CommandProperty, nameof(ExpenseMileageEntryViewModel.CancelCommand));
		btnSave.SetBinding(Button.CommandProperty, nameof(ExpenseMileageEntryViewModel.SaveCommand));
    }
}
