/*
 * Names two plan levels, Basic at 1 and Advanced at 2, and leaves 0 without a name.
 */
namespace DralaVan.Shared.Enums
{
    public enum PerformPlan
    {
        Basic = 1,
        Advanced
    }
}
