/*
 * Builds request URLs for the Maps geocoding, place autocomplete and directions endpoints from
 * configuration, fetches them with a retry loop and deserializes the JSON with Newtonsoft.Json.
 * Each Get method calls its Fetch counterpart, skips parsing when the body is null or empty, and
 * turns any exception into a logged report and a null result. The three Fetch methods share the
 * same loop shape: a non-success status or an exception counts as one failed attempt, and the loop
 * ends at the first success or after five failures, with no delay between attempts. The class
 * holds no per-request state; every call builds its own URL, client reference and counters.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net;
using DralaVan.Modules.Expense.Models;
using DralaVan.Shared.Models;
using DralaVan.Shared.Config;
using DralaVan.Shared.Logging;

namespace DralaVan.Modules.Expense.Helpers
{
    /// <summary>
    /// Wraps the Maps geocoding, place autocomplete and directions web endpoints. Fetch methods
    /// return raw JSON or null, and Get methods parse it.
    /// </summary>
    public class MapDataHelper
    {
        private const string ClassName = nameof(MapDataHelper);
        /// <summary>
        /// Recomputed on every read, so a change to MapsApiUrl takes effect on the next request;
        /// for a MapsApiUrl of X the base becomes X/maps/api.
        /// </summary>
        private string BaseApi => _appConfiguration.MapsApiUrl + "/maps/api";
        /// <summary>
        /// _selectedClient is never read in this class.
        /// </summary>
        private ClientModel _selectedClient;
        private readonly ILogger _logger;
        private readonly IAppConfiguration _appConfiguration;

        /// <summary>
        /// Both dependencies are stored as given, with no null check here.
        /// </summary>
        public MapDataHelper(ILogger logger, IAppConfiguration appConfiguration)
        {
            _logger = logger;
            _appConfiguration = appConfiguration;
        }

        /// <summary>
        /// Returns null for empty input, failed fetches or parse errors, so callers only need to
        /// check for null.
        /// </summary>
        public async Task<MapLocation> GetLocationByQuery(string address)
        {
            // Null or empty input returns before any request is made, so nothing is fetched or
            // logged.
            if (string.IsNullOrEmpty(address))
            {
                return null;
            }

            try
            {
                // ConfigureAwait(false) lets the rest of this method continue off the calling
                // context, so nothing after this await may touch UI objects.
                var results = await FetchLocationQueryAsync(address).ConfigureAwait(false);
                if (!string.IsNullOrEmpty(results))
                {
                    var geocodingResponse = JsonConvert.DeserializeObject<GeocodingResponse>(results);
                    // Which result counts as the top location is decided by GetTopLocation on the
                    // response model; its value is returned unchanged.
                    return geocodingResponse.GetTopLocation();
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }

            return null;
        }

        // Get the array of location dictionaries that we can then parse
        public async Task<string> FetchLocationQueryAsync(string address)
        {
            // The address is URL-encoded, but the key is appended as it is.
            var requestUrl = BaseApi + "/geocode/json?address=" + WebUtility.UrlEncode(address) + "&key=" + _appConfiguration.MapsApiKey;
            string responseStr = null;
            // The same client reference is used for all attempts within this call.
            var client = RestClientHelper.GetClientInstance();

            var completed = false;
            var nRetry = 0;
            // Example: two 500 responses followed by a 200 leave nRetry at 2 and end the loop on
            // the third attempt with the body stored; five failures in a row bring nRetry to 5,
            // end the loop and leave responseStr null.
            do
            {
                try
                {
                    var response = await client.GetAsync(requestUrl).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        responseStr = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        completed = true;
                    }
                    else
                    {
                        nRetry++;
                    }
                }
                catch (Exception ex)
                {
                    _logger.ReportException(ex);
                    nRetry++;
                }
            } while (!completed && nRetry < 5);

            if (!completed)
            {
                // The logged URL stops after the encoded address, so the key parameter from
                // requestUrl does not appear in this report.
                _logger.ReportException(new Exception("Unsuccessful fetching of " + BaseApi + "/geocode/json?address=" + WebUtility.UrlEncode(address)));
            }
            // The response body, or null, is always logged as an exception, even on success.
            _logger.ReportException(new Exception(responseStr));
            // After five failed attempts this is null, which GetLocationByQuery treats the same as
            // an empty body.
            return responseStr;
        }


        // https://developers.google.com/maps/documentation/places/web-service/autocomplete#maps_http_places_autocomplete_out-constraint-py
        // input – the text
        // location – latitude longitude
        // sessiontoken – auto complete session token
        public async Task<List<Prediction>> GetAddressAutocomplete(string input, string location, string sessionToken)
        {
            try
            {
                // Network errors are absorbed inside the fetch, so this catch mainly sees parse
                // errors, which are logged before null is returned.
                var results = await FetchAddressAutocompleteAsync(input, location, sessionToken).ConfigureAwait(false);
                if (!string.IsNullOrEmpty(results))
                {
                    var places = JsonConvert.DeserializeObject<MapPlacePrediction>(results);
                    // Any status other than "OK", including an empty result, returns null instead
                    // of an empty list.
                    if (places.Status == "OK")
                    {
                        return places.Predictions;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }

            return null;
        }

        /// <summary>
        /// location, when given, is inserted unencoded, so the caller must pass an already valid
        /// "lat,lng" string.
        /// </summary>
        public async Task<string> FetchAddressAutocompleteAsync(string input, string location, string sessionToken)
        {
            // sessionToken is appended as it is, without URL encoding, both here and in the
            // location variant.
            var requestUrl = BaseApi +
                "/place/autocomplete/json?input=" + WebUtility.UrlEncode(input) + "&key=" + _appConfiguration.MapsApiKey + "&session_token=" + sessionToken;
            // When location is non-empty the whole URL is rebuilt with location placed between
            // input and key, replacing the string built above.
            if (!string.IsNullOrEmpty(location))
            {
                requestUrl = BaseApi + "/place/autocomplete/json?input=" + WebUtility.UrlEncode(input) + "&location=" + location +
                            "&key=" + _appConfiguration.MapsApiKey + "&session_token=" + sessionToken;
            }

            string responseStr = null;
            var client = RestClientHelper.GetClientInstance();

            // Same five-attempt loop as the geocode fetch.
            bool completed = false;
            int nRetry = 0;
            do
            {
                try
                {
                    var response = await client.GetAsync(requestUrl).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        responseStr = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        completed = true;
                    }
                    else
                    {
                        nRetry++;
                    }
                }
                catch (Exception ex)
                {
                    _logger.ReportException(ex);
                    nRetry++;
                }
            } while (!completed && nRetry < 5);

            if (!completed)
            {
                // Unlike the geocode fetch, this failure message carries no URL, and a successful
                // body is not logged.
                _logger.ReportException(new Exception("FetchAddressAutoComplete is not completed!"));
            }

            // Null after five failures; GetAddressAutocomplete then returns null without parsing.
            return responseStr;
        }

        public async Task<Route> GetRoute(string startAddress, string endAddress)
        {
            try
            {
                // A null or empty body skips parsing and reaches the final return null.
                var results = await FetchRouteAsync(startAddress, endAddress).ConfigureAwait(false);
                if (!string.IsNullOrEmpty(results))
                {
                    var directions = JsonConvert.DeserializeObject<MapDirectionsResponse>(results);
                    // Only the first route is used. A non-OK status or no routes gives null.
                    if (directions.status == "OK" && directions.routes != null && directions.routes.Count > 0)
                    {
                        return directions.routes[0];
                    }
                    // A body that parses but fails the status or route check ends here, with the
                    // same null a failed fetch produces.
                    return null;
                }
            }
            catch (Exception ex)
            {
                _logger.ReportException(ex);
            }
            return null;
        }

        public async Task<string> FetchRouteAsync(string start, string end)
        {
            //https://developers.google.com/maps/documentation/directions/overview
            var requestUrl = BaseApi + "/directions/json?origin=" + WebUtility.UrlEncode(start) +
                            "&destination=" + WebUtility.UrlEncode(end) + "&key=" + _appConfiguration.MapsApiKey;

            string responseStr = null;
            var client = RestClientHelper.GetClientInstance();

            bool completed = false;
            int nRetry = 0;
            // Same five-attempt loop as the other fetch methods.
            do
            {
                try
                {
                    var response = await client.GetAsync(requestUrl).ConfigureAwait(false);
                    if (response.IsSuccessStatusCode)
                    {
                        responseStr = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        completed = true;
                    }
                    else
                    {
                        nRetry++;
                    }
                    // This runs after every attempt, successful or not, so each call logs at least
                    // one entry.
                    _logger.ReportException(new Exception("FetchRouteAsync"));
                }
                catch (Exception ex)
                {
                    _logger.ReportException(ex);
                    nRetry++;
                }
            } while (!completed && nRetry < 5);

            // Reached only after five failed attempts; responseStr is then null.
            if (!completed)
            {
                _logger.ReportException(new Exception("FetchRouteAsync is not completed!"));
            }
            return responseStr;
        }
    }
}
