using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.TimeCard
{
    /// <summary>
    /// The values of PunchResponse.RestrictionType (a string) that the punch handling tells apart.
    /// </summary>
    public static class RestrictionType
    {
        public const string OutOfBounds = nameof(PunchRestrictions.OutOfBounds);
        public const string NoGeoLocations = nameof(PunchRestrictions.NoGeoLocations);
    }
}
