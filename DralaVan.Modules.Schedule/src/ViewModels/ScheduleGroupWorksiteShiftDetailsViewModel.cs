using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Managers;
using DralaVan.Shared.Models.Schedule;
using DralaVan.Shared.ViewModels;
using Microsoft.Maui.Controls.Maps;
using DeviceLocation = Microsoft.Maui.Devices.Sensors.Location;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// The location (or work site) of my shift: its address and phone, on a map when the address can
/// be found, with navigation to it.
/// </summary>
[QueryProperty(nameof(IsWorksiteDetails), "IsWorksiteDetails")]
public partial class ScheduleGroupWorksiteShiftDetailsViewModel : ViewModelBase
{
    private readonly ILogger _logger;

    /// <summary>
    /// One pin of the map.
    /// </summary>
    public class WorksitePin
    {
        public DeviceLocation Location { get; set; }
        public string Address { get; set; }
        public string Label { get; set; }
    }

    public Microsoft.Maui.Controls.Maps.Map GoogleMap { get; set; }

    [ObservableProperty] private NextShiftDetails _shiftDetails;
    [ObservableProperty] private bool _isWorksiteDetails;
    [ObservableProperty] private string _pageTitle;
    [ObservableProperty] private string _scheduleOrWorksiteName;
    [ObservableProperty] private string _fullCountryName;
    [ObservableProperty] private string _fullStateName;
    [ObservableProperty] private bool _showMap;
    [ObservableProperty] private bool _navigationShouldBePerformed;
    [ObservableProperty] private ObservableCollection<WorksitePin> _positions = new();

    public ScheduleGroupWorksiteShiftDetailsViewModel(ILogger logger)
    {
        _logger = logger;
    }

    private string Address => IsWorksiteDetails
        ? string.Join(", ", new[] { ShiftDetails.WorkSiteAddrLine1, ShiftDetails.WorkSiteAddrLine2, ShiftDetails.WorkSiteCity, ShiftDetails.WorkSiteState }.Where(x => !string.IsNullOrWhiteSpace(x)))
        : string.Join(", ", new[] { ShiftDetails.LocationAddressLine1, ShiftDetails.LocationAddressLine2, ShiftDetails.LocationCity, ShiftDetails.LocationState, ShiftDetails.LocationCountry }.Where(x => !string.IsNullOrWhiteSpace(x)));

    public async void OnNavigatedTo()
    {
        ShiftDetails = ScheduleManager.GetAppUtil().ShiftDetails;
        if (ShiftDetails == null)
            return;
        PageTitle = TextHelper.GetText(IsWorksiteDetails ? "WorkSite" : "Location");
        ScheduleOrWorksiteName = IsWorksiteDetails ? ShiftDetails.WorkSiteName : ShiftDetails.LocationName;
        FullStateName = IsWorksiteDetails ? ShiftDetails.WorkSiteState : ShiftDetails.LocationState;
        FullCountryName = ShiftDetails.LocationCountry;
        NavigationShouldBePerformed = !string.IsNullOrWhiteSpace(Address);
        try
        {
            var location = NavigationShouldBePerformed ? (await Geocoding.Default.GetLocationsAsync(Address))?.FirstOrDefault() : null;
            ShowMap = location != null;
            if (location != null)
            {
                Positions = new ObservableCollection<WorksitePin> { new WorksitePin { Location = location, Address = Address, Label = ScheduleOrWorksiteName } };
            }
        }
        catch (Exception e)
        {
            // No geocoding on this device: the page shows the address without the map.
            ShowMap = false;
            _logger.ReportException(e);
        }
    }

    [RelayCommand]
    private async Task OpenPhoneDialer()
    {
        var phone = IsWorksiteDetails ? ShiftDetails.WorkSitePhone : ShiftDetails.LocationPhone;
        if (!string.IsNullOrWhiteSpace(phone) && PhoneDialer.Default.IsSupported)
            PhoneDialer.Default.Open(phone);
        await Task.CompletedTask;
    }

    public Command StartNavigation => new Command(async () =>
    {
        try
        {
            await Microsoft.Maui.ApplicationModel.Map.Default.OpenAsync(new Placemark { Thoroughfare = Address }, new MapLaunchOptions { NavigationMode = NavigationMode.Driving });
        }
        catch (Exception e)
        {
            _logger.ReportException(e);
        }
    });
}
