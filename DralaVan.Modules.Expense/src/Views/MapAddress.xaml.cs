/*
 * Page bound to the injected view model; it focuses the address entry when shown and reports a
 * tapped prediction through AddressUpdated.
 */
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class MapAddress
{
	public MapAddress(MapAddressViewModel viewModel)
	{
		BindingContext = viewModel;
		InitializeComponent();
	}

	protected override void OnAppearing()
	{
		Address.Focus();
	}

	public event EventHandler<MapAddressEventArgs> AddressUpdated;

	void OnPredictionSelected(object sender, ItemTappedEventArgs args)
	{
		if (args?.Item == null)
			return;

		if (AddressUpdated != null)
		{
			// The cast assumes every list item is a Prediction, and throws otherwise.
			var evt = new MapAddressEventArgs((Prediction) args.Item);
			AddressUpdated(this, evt);
		}
	}
}
