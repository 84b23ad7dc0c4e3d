/*
 * Reads an HTTP response body and deserializes it as T with Json.NET, returning default(T) instead
 * of throwing when reading or parsing fails.
 */
using System.Net.Http.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DralaVan.Shared.Helpers
{
    public static class ServiceHelper<T>
    {
        static JsonSerializer _serializer = new JsonSerializer();

        public static async Task<T> ReadResponse(HttpResponseMessage response)
        {
            try
            {
                using (var stream = await response.Content.ReadAsStreamAsync())
                {
                    // The stream is read to a string on a thread-pool task, and the using block
                    // disposes the stream afterwards.
                    return JsonConvert.DeserializeObject<T>(await Task.Run(() =>
                    {
                        using (var reader = new StreamReader(stream))
                        {
                            return reader.ReadToEnd();
                        }
                    }));
                }
            }
            catch
            {
                return default(T);
            }
        }
    }
}
