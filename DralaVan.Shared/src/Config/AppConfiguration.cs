/*
 * Holds application settings as plain mutable properties behind IAppConfiguration, with no
 * validation or logic, so any setting left unset stays null, or zero for ScreenWidth.
 */
namespace DralaVan.Shared.Config
{
    public class AppConfiguration : IAppConfiguration
    {
        public string BaseUrl { get; set; }
        /// <summary>
        /// Each address setting has an Internal counterpart as a separate property, and nothing
        /// here links the two or falls back from one to the other.
        /// </summary>
        public string InternalBaseUrl { get; set; }
        public string WebUrl { get; set; }
        public string InternalWebUrl { get; set; }
        public string ApimUrl { get; set; }
        public string InternalApimUrl { get; set; }
        /// <summary>
        /// Platform keys are separate _iOS and _Android properties, each set on its own.
        /// </summary>
        public string AppKey_iOS { get; set; }
        public string AppKey_Android { get; set; }
        public string PendoKey_iOS { get; set; }
        public string PendoKey_Android { get; set; }
        public string ApimKey { get; set; }
        public string InternalApimKey { get; set; }
        public string ResourcePath { get; set; }
        public int ScreenWidth { get; set; }
        public string MapsApiKey { get; set; }
        public string MapsApiUrl { get; set; }
        public string NewRelicKey_iOS { get; set; }
        public string NewRelicKey_Android { get; set; }
        public string TalentGraphQLUrl { get; set; }
        public string InternalTalentGraphQLUrl { get; set; }
    }
}
