/*
 * Keeps the page's pickers in step with whichever view model is set: the page's two handlers are
 * detached from the outgoing view model's hour-group events and attached to the incoming one. Each
 * event then re-runs the matching picker's change handler, passing null for both arguments.
 */
using ConvertToReleaseAssembly;
using DralaVan.Modules.TimeCard.ViewModels;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Microsoft.Maui.Platform;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Core.Platform;

namespace DralaVan.Modules.TimeCard.Views;

[XamlFilePath("Views/ManageTimeCardDetails.xaml")]
public partial class ManageTimeCardDetails : ContentPage
{
	partial void OnViewModelBeforeSet(ManageTimeCardDetailsViewModel oldValue, ManageTimeCardDetailsViewModel newValue)
	{
		// Detaching here means a replaced view model can no longer update this page's pickers.
		if (oldValue is not null) {
			oldValue.OnHourGroupDepartmentNameSet -= this.OnOldHourGroupDepartmentNameSet;
			oldValue.OnHourGroupLaborCodesSet -= this.OnOldHourGroupLaborCodesSet;
		}
	}

	partial void OnViewModelChanged(ManageTimeCardDetailsViewModel oldValue, ManageTimeCardDetailsViewModel newValue)
	{
        if (newValue is not null) {
			newValue.OnHourGroupDepartmentNameSet += this.OnOldHourGroupDepartmentNameSet;
			newValue.OnHourGroupLaborCodesSet += this.OnOldHourGroupLaborCodesSet;
		}
	}

	private void OnOldHourGroupDepartmentNameSet(object sender, EventArgs args) {
		OnDepartmentNamePickerPropertyChanged(DepartmentNamePicker, null, null);
	}

	private void OnOldHourGroupLaborCodesSet(object sender, EventArgs args) {
		// The items are replaced before the change handler runs, so that handler works on the new
		// labor codes.
		LaborCodesPicker.ItemsSource = this.ViewModel?.HourGroup.LaborCodes;
		OnLaborCodesPickerPropertyChanged(LaborCodesPicker, null, null);
	}
}
