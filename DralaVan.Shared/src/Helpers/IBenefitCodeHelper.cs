/*
 * Maps a benefit id string to a benefit code string, synchronously.
 */
namespace DralaVan.Shared.Helpers
{
    public interface IBenefitCodeHelper
    {
        public string GetBenefitCode(string benefitId);
    }
}
