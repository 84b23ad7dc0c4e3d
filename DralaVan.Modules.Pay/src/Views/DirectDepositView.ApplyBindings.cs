/*
 * Binds page controls to view-model properties by name, resolved against the inherited
 * BindingContext. Permission flags show and enable the header and account form, account presence
 * shows the list and slider, and the refresh view takes its command, parameter and state from the
 * view model.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.Pay.ViewModels;

namespace DralaVan.Modules.Pay.Views;

public partial class DirectDepositView : ContentPage
{
	private void ApplyBindings()
	{
		Header.SetBinding(IsVisibleProperty, nameof(DirectDepositViewModel.HasDDReadWriteHeader));

		Header.SetBinding(IsEnabledProperty, nameof(DirectDepositViewModel.HasDDReadWriteHeader));

		SliderDirectDepositStackLayout.SetBinding(IsVisibleProperty,
			nameof(DirectDepositViewModel.HasDirectDepopsitAccounts));

		CurrentAccountForm.SetBinding(IsVisibleProperty, nameof(DirectDepositViewModel.HasDirectDepositReadWrite));

		RefreshPage.SetBinding(RefreshView.CommandParameterProperty, nameof(DirectDepositViewModel.RefreshObj));

		CurrentAccountForm.SetBinding(IsEnabledProperty, nameof(DirectDepositViewModel.HasDirectDepositReadWrite));

		// "." makes the list's context its own source object, so the bindings below resolve
		// against it.
		CollectionView.SetBinding(BindingContextProperty, ".");

		CollectionView.SetBinding(ItemsView.ItemsSourceProperty,
			nameof(DirectDepositViewModel.CategorizedDirectDepositList));

		CollectionView.SetBinding(IsVisibleProperty, nameof(DirectDepositViewModel.HasDirectDepopsitAccounts));

		// Two-way so a pull gesture writes true back, and the view model clearing it stops the
		// spinner.
		RefreshPage.SetBinding(RefreshView.IsRefreshingProperty, nameof(DirectDepositViewModel.IsRefreshing),
			BindingMode.TwoWay);

		RefreshPage.SetBinding(RefreshView.CommandProperty, nameof(DirectDepositViewModel.RefreshGroupCommand));
	}
}
