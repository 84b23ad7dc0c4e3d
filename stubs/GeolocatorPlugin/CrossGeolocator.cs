// Stand-in for GeolocatorPlugin: listening is done through MAUI Essentials' Geolocation (the
// device's location service); each location it reports is raised as PositionChanged and a
// listening failure as PositionError. Where the device has no location service, StartListeningAsync
// answers false.
using GeolocatorPlugin.Abstractions;

namespace GeolocatorPlugin.Abstractions
{
    public enum ActivityType { Other, AutomotiveNavigation, Fitness, OtherNavigation }

    public enum GeolocationError { PositionUnavailable, Unauthorized }

    public class Position
    {
        public Position() { }

        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Altitude { get; set; }
        public double Accuracy { get; set; }
        public double AltitudeAccuracy { get; set; }
        public double Heading { get; set; }
        public double Speed { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position) => Position = position;
        public Position Position { get; }
    }

    public class PositionErrorEventArgs : EventArgs
    {
        public PositionErrorEventArgs(GeolocationError error) => Error = error;
        public GeolocationError Error { get; }
    }

    public class ListenerSettings
    {
        public bool AllowBackgroundUpdates { get; set; }
        public bool PauseLocationUpdatesAutomatically { get; set; } = true;
        public ActivityType ActivityType { get; set; } = ActivityType.Other;
        public bool ListenForSignificantChanges { get; set; }
        public bool DeferLocationUpdates { get; set; }
        public double? DeferralDistanceMeters { get; set; }
        public TimeSpan? DeferralTime { get; set; }
    }

    public interface IGeolocator
    {
        event EventHandler<PositionErrorEventArgs> PositionError;
        event EventHandler<PositionEventArgs> PositionChanged;
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);
        Task<bool> StopListeningAsync();
    }
}

namespace GeolocatorPlugin
{
    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new Geolocator();

        class Geolocator : IGeolocator
        {
            public event EventHandler<PositionErrorEventArgs> PositionError;
            public event EventHandler<PositionEventArgs> PositionChanged;

            public double DesiredAccuracy { get; set; } = 100;

            public bool IsListening { get; private set; }

            public async Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
            {
                try
                {
                    var accuracy = DesiredAccuracy <= 10 ? GeolocationAccuracy.Best
                        : DesiredAccuracy <= 100 ? GeolocationAccuracy.High : GeolocationAccuracy.Medium;
                    Geolocation.Default.LocationChanged += OnLocationChanged;
                    Geolocation.Default.ListeningFailed += OnListeningFailed;
                    IsListening = await Geolocation.Default.StartListeningForegroundAsync(new GeolocationListeningRequest(accuracy, minimumTime));
                }
                catch (Exception)
                {
                    IsListening = false;
                }
                if (!IsListening) Unhook();
                return IsListening;
            }

            public Task<bool> StopListeningAsync()
            {
                if (IsListening)
                {
                    Geolocation.Default.StopListeningForeground();
                    Unhook();
                    IsListening = false;
                }
                return Task.FromResult(true);
            }

            void Unhook()
            {
                try
                {
                    Geolocation.Default.LocationChanged -= OnLocationChanged;
                    Geolocation.Default.ListeningFailed -= OnListeningFailed;
                }
                catch (Exception)
                {
                }
            }

            void OnLocationChanged(object sender, GeolocationLocationChangedEventArgs e)
            {
                var l = e.Location;
                PositionChanged?.Invoke(this, new PositionEventArgs(new Position(l.Latitude, l.Longitude)
                {
                    Timestamp = l.Timestamp,
                    Altitude = l.Altitude ?? 0,
                    Accuracy = l.Accuracy ?? 0,
                    AltitudeAccuracy = l.VerticalAccuracy ?? 0,
                    Heading = l.Course ?? 0,
                    Speed = l.Speed ?? 0
                }));
            }

            void OnListeningFailed(object sender, GeolocationListeningFailedEventArgs e)
            {
                IsListening = false;
                PositionError?.Invoke(this, new PositionErrorEventArgs(
                    e.Error == Microsoft.Maui.Devices.Sensors.GeolocationError.Unauthorized ? Abstractions.GeolocationError.Unauthorized : Abstractions.GeolocationError.PositionUnavailable));
            }
        }
    }
}
