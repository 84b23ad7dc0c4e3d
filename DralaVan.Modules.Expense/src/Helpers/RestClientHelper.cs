/*
 * Keeps one shared HttpClient, created on first request with a 250-second timeout. Whichever
 * overload runs first fixes its configuration; later calls with different arguments get that same
 * client. ClearInstance drops it so the next call builds a new one.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DralaVan.Modules.Expense.Helpers
{
    public class RestClientHelper
    {
        private static HttpClient _client = null;

        public static HttpClient GetClientInstance()
        {
            if (_client == null)
            {
                _client = new HttpClient();
                _client.Timeout = TimeSpan.FromSeconds(250);
            }

            return _client;
        }

        /// <summary>
        /// The userId and optional lastCheck headers, plus the fixed base address, are applied only
        /// when this overload creates the client.
        /// </summary>
        public static HttpClient GetClientInstance(Guid userId, DateTime lastUpdated = default)
        {
            if (_client == null)
            {
                _client = new HttpClient();
                _client.BaseAddress = new Uri("https://maps.googleapis.com/");
                _client.DefaultRequestHeaders.Add("userId", userId.ToString());
                // The lastCheck header is added only when a non-default time is passed.
                if (lastUpdated != default)
                {
                    _client.DefaultRequestHeaders.Add("lastCheck", lastUpdated.ToString("yyyyMMddHHmmssfff"));
                }

                _client.Timeout = TimeSpan.FromSeconds(250);
            }

            return _client;
        }

        public static void ClearInstance()
        {
            _client = null;
        }
    }
}
