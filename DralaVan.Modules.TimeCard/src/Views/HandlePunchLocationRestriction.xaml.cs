/*
 * Shows a punch location restriction page: each time it is navigated to, the view model is
 * reinitialized unless its flag says not to, then the map is shown centered on the restriction's
 * coordinates with a pin, or hidden when a coordinate is missing.
 */
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

public partial class HandlePunchLocationRestriction : ContentPage
{
	private HandlePunchLocationRestrictionViewModel _vm;
	
	public HandlePunchLocationRestriction(HandlePunchLocationRestrictionViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
		_vm = vm;
	}

	protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);
		// When the flag is set, existing view-model state is kept on return navigation; the map
		// setup still runs.
		if (!_vm.DoNotRefreshOnBackNavigation)
			_vm.Initialize();
		InitializeMap();
	}

	protected void InitializeMap()
	{
		// Both coordinates are needed; if either is null, the view model and the control both hide
		// the map.
		if (!_vm.PunchLocationRestrictionInfo.Latitude.HasValue ||
			!_vm.PunchLocationRestrictionInfo.Longitude.HasValue) {
			_vm.ShowMap = false;
			PunchLocationMap.IsVisible = false;
            return;
        }

		_vm.ShowMap = true;
		PunchLocationMap.IsVisible = true;
		
		var location = new Microsoft.Maui.Devices.Sensors.Location((double)_vm.PunchLocationRestrictionInfo.Latitude!.Value, (double)_vm.PunchLocationRestrictionInfo.Longitude!.Value);
		
		var span = Microsoft.Maui.Maps.MapSpan.FromCenterAndRadius(location, Microsoft.Maui.Maps.Distance.FromMeters(2000));
		PunchLocationMap.MoveToRegion(span);
		var pin = new Microsoft.Maui.Controls.Maps.Pin()
		{
			Label = "Punch Location",
			Location = location,
			Type = Microsoft.Maui.Controls.Maps.PinType.Place
		};
		PunchLocationMap.Pins.Add(pin);
		
	}
}
