using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Config
{
    public static partial class AppConstants
    {
        /// <summary>
        /// Direct deposit frequency codes and their labels; GetDDFrequencies builds them again in
        /// the current language.
        /// </summary>
        public static Dictionary<string, string> DDFrequencies { get; set; } = GetDDFrequencies();

        public static Dictionary<string, string> GetDDFrequencies() => new Dictionary<string, string>
        {
            { "E", ResourceHelper.GetText("DDFrequencyEveryPay") },
            { "1", ResourceHelper.GetText("DDFrequencyFirstPayOfMonth") },
            { "2", ResourceHelper.GetText("DDFrequencySecondPayOfMonth") },
            { "3", ResourceHelper.GetText("DDFrequencyThirdPayOfMonth") },
            { "4", ResourceHelper.GetText("DDFrequencyFourthPayOfMonth") },
            { "L", ResourceHelper.GetText("DDFrequencyLastPayOfMonth") },
        };
    }
}
