/*
 * Page for entering bulk hours, bound to the view model it is given. Each time it appears it
 * listens for that view model's current-pay-period message, then fills the period picker from the
 * view model's dates and preselects the sent period's index. Another method loads two fixed
 * mileage options into the position picker.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Shared.Behaviors;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Messages;
using DralaVan.Modules.TimeCard.Models.Responses;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateBulkHours : ContentPage
{
	int count = 0;
	Image tapped = new Image(); // Inside of the class
	public CreateBulkHours(CreateTimeBulkViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}
	
	//PositionPicker
	public void PositionPicker()
	{
		DefaultPositionPicker.ItemsSource = new string[]
		{
		"High Milage",
		"Low Milage",
		};

	}

	protected override void OnAppearing()
	{
		base.OnAppearing();

		MessagingCenter.Subscribe<CreateTimeBulkViewModel, PayPeriod>(this, MessageConstants.GetCurrentPayPeriods, (vm, payPeriodinfo) =>
		{
			// Both checks fill only empty state, so a later message never replaces a list or
			// choice that is already set.
			if (PeriodPicker.ItemsSource == null)
				PeriodPicker.ItemsSource = vm.PeriodDates;

			if (PeriodPicker.SelectedItem == null)
				PeriodPicker.SelectedIndex = payPeriodinfo.PeriodIndex;
		});
	}

	
}
