/*
 * Gets device location in three ways and writes each result into IAppUtil.StoredLocation, the
 * shared slot for the latest fix. The three ways are a fresh best-accuracy fix, the last cached
 * fix, and continuous updates from the Geolocator plugin. Each entry point first checks the
 * when-in-use location permission and gives up quietly without it, never asking for it. Tracking
 * is toggled: one call attaches event handlers and starts listening, and the next detaches them
 * and stops. Errors are reported to the logger and turned into null or false.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using GeolocatorPlugin;
using GeolocatorPlugin.Abstractions;

namespace DralaVan.Shared.Helpers
{
    public class LocationHelper : ILocationHelper
    {
        private readonly IGeolocation _geoLocation;
        private readonly IAppUtil _appUtil;
        private readonly ILogger _logger;
        /// <summary>
        /// Set true only after StartListeningAsync succeeds and false after stopping; the public
        /// setter changes it without touching the listener.
        /// </summary>
        private bool _isTracking;

        public bool IsTracking
        {
            get => _isTracking;
            set => _isTracking = value;
        }

        public LocationHelper(IGeolocation geoLocation, IAppUtil appUtil, ILogger logger)
        {
            _geoLocation = geoLocation;
            _appUtil = appUtil;
            _logger = logger;
        }

        public async Task<Location> GetLocation()
        {
            try
            {
                if (!await HasLocationPermissions())
                {
                    // Clearing the shared slot keeps an earlier fix from being read as current
                    // once permission is gone.
                    _appUtil.StoredLocation = null;
                    return null;
                }

                // Waits at most ten seconds for a best-accuracy fix.
                var request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));
                var location = await _geoLocation.GetLocationAsync(request);
                _appUtil.StoredLocation = location;
                return location;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                _appUtil.StoredLocation = null;
                return null;
            }
        }

        public async Task<Location> GetCachedLocation()
        {
            try
            {
                if (!await HasLocationPermissions()) return null;

                //not getting new values only cached data on the user's device
                var location = await _geoLocation.GetLastKnownLocationAsync();
                // The cached result is stored even when it is null, replacing any earlier value;
                // on missing permission or an exception the stored value is left as it was.
                _appUtil.StoredLocation = location;
                return location;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return null;
            }
        }

        public async Task<bool> ToggleLocationTracking()
        {
            try
            {
                if (!await HasLocationPermissions()) return false;

                // Handlers are attached or detached according to _isTracking, while the
                // start-or-stop step below follows the plugin's own IsListening flag.
                if (!_isTracking) // Start Tracking
                {
                    CrossGeolocator.Current.PositionChanged += CrossGeolocator_Current_PositionChanged;
                    CrossGeolocator.Current.PositionError += CrossGeolocator_Current_PositionError;
                }
                else // Stop Tracking
                {
                    CrossGeolocator.Current.PositionChanged -= CrossGeolocator_Current_PositionChanged;
                    CrossGeolocator.Current.PositionError -= CrossGeolocator_Current_PositionError;
                }

                // Toggle Tracking
                if (CrossGeolocator.Current.IsListening)
                {
                    await CrossGeolocator.Current.StopListeningAsync();
                    _isTracking = false;
                }
                else
                {
                    // Requests updates at most every 30 seconds or 25 meters of movement, at a
                    // desired accuracy of 50, without heading data or background updates.
                    CrossGeolocator.Current.DesiredAccuracy = 50;
                    if (await CrossGeolocator.Current.StartListeningAsync(TimeSpan.FromSeconds(30), 25.000, false, new ListenerSettings
                    {
                        ActivityType = ActivityType.Other,
                        AllowBackgroundUpdates = false,
                        DeferLocationUpdates = false,
                        DeferralDistanceMeters = 25.000,
                        DeferralTime = TimeSpan.FromSeconds(300),
                        ListenForSignificantChanges = false,
                        PauseLocationUpdatesAutomatically = true
                    }))
                        _isTracking = true;
                }

                // True means the toggle ran without throwing, even if StartListeningAsync returned
                // false and tracking stayed off.
                return true;
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
                return false;
            }
        }

        private async Task<bool> HasLocationPermissions()
        {
            return await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>() == PermissionStatus.Granted;
        }
        
        private void CrossGeolocator_Current_PositionError(object sender, PositionErrorEventArgs e)
        {
           // The plugin's error value is wrapped in an exception for ReportException; nothing is
           // thrown.
           var exception = new Exception($"Location error: {e.Error}");
           _logger.ReportException(exception);
        }

        private void CrossGeolocator_Current_PositionChanged(object sender, PositionEventArgs e)
        {
            // Maps plugin Position fields to a MAUI Location, turning Heading into Course and
            // AltitudeAccuracy into VerticalAccuracy, then overwrites the shared stored location.
            var location = new Location
            {
                Latitude = e.Position.Latitude,
                Longitude = e.Position.Longitude,
                Accuracy = e.Position.Accuracy,
                IsFromMockProvider = false,
                Timestamp = e.Position.Timestamp,
                Altitude = e.Position.Altitude,
                VerticalAccuracy = e.Position.AltitudeAccuracy,
                Speed = e.Position.Speed,
                Course = e.Position.Heading
            };
            _appUtil.StoredLocation = location;
        }
    }
}
