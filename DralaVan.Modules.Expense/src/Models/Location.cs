/*
 * Represents a point as geolocator coordinates plus an optional address, and computes the
 * great-circle distance to another point. DistanceTo first works in statute miles and then scales
 * the result by a factor chosen from the static UnitOfLength instances, which are compared by
 * reference.
 */
using System;
using System.Linq;
using GeolocatorPlugin.Abstractions;

namespace DralaVan.Modules.Expense.Models
{
    public class Location
        {
            public string Address { get; set; }

            public Position Coordinates { get; set; }

            public Location()
            {
                Coordinates = new Position();
                Address = "";
            }

            public Location(Position coordinates, string address = "")
            {
                Coordinates = coordinates;
                Address = address;
            }

            /// <summary>
            /// Uses the spherical law of cosines. The cosine of the central angle is clamped to
            /// [-1, 1] so rounding cannot push Acos out of range into NaN. The angle in degrees
            /// times 60 gives nautical miles, and times 1.1515 gives statute miles. Example: two
            /// equator points one degree of longitude apart give 60 × 1.1515 ≈ 69.09 miles, or
            /// about 111.19 km.
            /// </summary>
            public double DistanceTo(Location targetLocation, UnitOfLength unitOfLength)
            {
                double theta = Coordinates.Longitude - targetLocation.Coordinates.Longitude;
                double originLatitude = Coordinates.Latitude;
                double targetLatitude = targetLocation.Coordinates.Latitude;
    
                double dist = Math.Sin(deg2rad(originLatitude)) * Math.Sin(deg2rad(targetLatitude)) + Math.Cos(deg2rad(originLatitude)) * Math.Cos(deg2rad(targetLatitude)) * Math.Cos(deg2rad(theta));
                dist = Math.Acos(Math.Max(-1.0, Math.Min(1.0, dist)));
                dist = rad2deg(dist);
                dist = dist * 60 * 1.1515;

                // Miles, or any unit other than the two checked here, leaves the result in miles.
                if (unitOfLength == UnitOfLength.Kilometers)
                {
                    dist = dist*1.609344;
                }
                else if (unitOfLength == UnitOfLength.NauticalMiles)
                {
                    dist = dist*0.8684;
                }

                return dist;
            }

            private double deg2rad(double deg) {
                return (deg * Math.PI / 180.0);
            }

            private double rad2deg(double rad) {
                return (rad / Math.PI * 180.0);
            }
        }

        public class UnitOfLength
        {
            public static UnitOfLength Kilometers = new UnitOfLength(1.609344);

            public static UnitOfLength NauticalMiles = new UnitOfLength(0.8684);

            public static UnitOfLength Miles = new UnitOfLength(1);

            private readonly double _fromMilesFactor;

            private UnitOfLength(double fromMilesFactor)
            {
                _fromMilesFactor = fromMilesFactor;
            }

            public double ConvertFromMiles(double input)
            {
                return input*_fromMilesFactor;
            }
        }
}
