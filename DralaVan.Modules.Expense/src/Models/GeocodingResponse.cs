/*
 * Models a geocoding JSON response, with each property bound to its snake_case JSON key through
 * JsonPropertyName for System.Text.Json. A response holds a list of results, and each result has
 * address components, a formatted address, geometry and types. GetTopLocation reads the
 * coordinates of the first result.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;


namespace DralaVan.Modules.Expense.Models
{
    public class GeocodingResponse
    {
        [JsonPropertyName("results")]
        public List<Result> Results { get; set; }

        [JsonPropertyName("status")]
        public string Status { get; set; }

        /// <summary>
        /// Returns null when there are no results or the first result has no geometry. Otherwise it
        /// returns the first result's location, which can itself be null if the JSON lacked one,
        /// and later results are ignored.
        /// </summary>
        public MapLocation GetTopLocation()
        {
            if (Results == null || Results.Count == 0)
            {
                return null;
            }

            return Results[0].Geometry?.Location;
        }
    }
    public class Result {
        /// <summary>
        /// A single address can have several components, each tagged with one or more type strings.
        /// </summary>
        [JsonPropertyName("address_components")]
        public List<AddressComponent> AddressComponents { get; set; }

        [JsonPropertyName("formatted_address")]
        public string FormattedAddress { get; set; }

        [JsonPropertyName("geometry")]
        public Geometry Geometry { get; set; }

        [JsonPropertyName("place_id")]
        public string PlaceId { get; set; }

        [JsonPropertyName("types")]
        public List<string> Types { get; set; }
    }
    public class AddressComponent {
        [JsonPropertyName("long_name")]
        public string LongName { get; set; }

        [JsonPropertyName("short_name")]
        public string ShortName { get; set; }

        [JsonPropertyName("types")]
        public List<string> Types { get; set; }
    }
    public class Geometry {
        [JsonPropertyName("location")]
        public MapLocation Location { get; set; }

        [JsonPropertyName("location_type")]
        public string LocationType { get; set; }

        [JsonPropertyName("viewport")]
        public Viewport Viewport { get; set; }
    }
    public class MapLocation
    {
        [JsonPropertyName("lat")]
        public double Lat { get; set; }

        [JsonPropertyName("lng")]
        public double Lng { get; set; }
    }

    public class Viewport {
        [JsonPropertyName("northeast")]
        public Location Northeast { get; set; }

        [JsonPropertyName("southwest")]
        public Location Southwest { get; set; }
    }
}
