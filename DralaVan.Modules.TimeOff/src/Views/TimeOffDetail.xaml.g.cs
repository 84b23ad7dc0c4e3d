using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeOff.ViewModels;

namespace DralaVan.Modules.TimeOff.Views {
	public partial class TimeOffDetail : ContentPage {
		private void BindRequestActions(Button deleteButton, Button cancelButton, VisualElement approvedContent) {
			deleteButton.SetBinding(Button.CommandProperty, nameof(TimeOffDetailViewModel.DeleteTimeOffRequestCommand));
			deleteButton.SetBinding(VisualElement.IsVisibleProperty, "TimeOffRequestDetails.IsStatusPending");
			cancelButton.SetBinding(Button.CommandProperty, nameof(TimeOffDetailViewModel.CancelTimeOffRequestCommand));
			cancelButton.SetBinding(VisualElement.IsVisibleProperty, "TimeOffRequestDetails.IsStatusApproved");
			approvedContent.SetBinding(VisualElement.IsVisibleProperty, "TimeOffRequestDetails.IsStatusApproved");
		}
	}
}
