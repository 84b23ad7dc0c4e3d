/*
 * Names two punch restriction cases, OutOfBounds (0) and NoGeoLocations (1).
 */
namespace DralaVan.Shared.Enums
{
    public enum PunchRestrictions
    {
        OutOfBounds,
        NoGeoLocations
    }
}
