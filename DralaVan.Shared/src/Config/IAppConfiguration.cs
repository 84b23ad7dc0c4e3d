/*
 * Holds the app's endpoint addresses, service keys and screen width as settable properties. Most
 * endpoints come in pairs of a plain form and an Internal form, and the client keys come in iOS
 * and Android pairs, so a caller picks one member of each pair for its context.
 */
namespace DralaVan.Shared.Config
{
    public interface IAppConfiguration
    {
        public string BaseUrl { get; set; }
        public string InternalBaseUrl { get; set; }
        public string WebUrl { get; set; }
        public string InternalWebUrl { get; set; }
        public string ApimUrl { get; set; }
        public string InternalApimUrl { get; set; }
        public string AppKey_iOS { get; set; }
        public string AppKey_Android { get; set; }
        public string PendoKey_iOS { get; set; }
        public string PendoKey_Android { get; set; }
        public string ApimKey { get; set; }
        public string InternalApimKey { get; set; }
        public string ResourcePath { get; set; }
        /// <summary>
        /// ScreenWidth is the only int member; every other member is a string.
        /// </summary>
        public int ScreenWidth { get; set; }
        public string MapsApiKey { get; set; }
        public string MapsApiUrl { get; set; }
        public string NewRelicKey_iOS { get; set; }
        public string NewRelicKey_Android { get; set; }
        public string TalentGraphQLUrl { get; set; }
        public string InternalTalentGraphQLUrl { get; set; }
    }
}
