/*
 * On Android, records an HTTP call through the New Relic MAUI plugin with its URL, method, status
 * code and request body size. GET requests for image paths are skipped. Other platforms return at
 * once.
 */
using NewRelic.MAUI.Plugin;

namespace DralaVan.Shared.Helpers
{
    public static class NewRelicHelper
    {
        public static async void RecordForAndroid(HttpRequestMessage request, HttpResponseMessage result)
        {
            if (DeviceInfo.Platform != DevicePlatform.Android)
                return;
            
            long length;

            try
            {
                var utf8 = System.Text.Encoding.UTF8;
                var content = request.Content == null ? "" : await request.Content.ReadAsStringAsync();
                length = utf8.GetBytes(content).Length;
            }
            catch (HttpRequestException)
            {
                // -1 marks a body that could not be read as a string.
                length = -1;
            }

            // Example: a GET to .../mobileimages/logo.png is skipped, while a POST to the same URL
            // is recorded.
            if (request.Method != HttpMethod.Get ||
                (!request.RequestUri.AbsoluteUri.Contains("/feeds/images/") &&
                    !request.RequestUri.AbsoluteUri.Contains("/mobileimages/") &&
                    !request.RequestUri.AbsoluteUri.Contains("/companynews/images/") &&
                    !request.RequestUri.AbsoluteUri.Contains("/groups/images/")))
            {
                // Timing and bytes-received arguments are passed as zero.
                CrossNewRelic.Current.NoticeHttpTransaction($"{request.RequestUri}",
                    $"{request.Method}", (int)result.StatusCode,
                    0,
                    0, length, 0, null);
            }
        }
    }
}
