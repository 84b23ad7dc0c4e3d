/*
 * Five repeat intervals, numbered explicitly and not in order of length.
 */
namespace DralaVan.Modules.OneOnOnes.Enums
{
    public enum RuleTypes
    {
        Annually = 0,
        Monthly = 1,
        Weekly = 2,
        Quarterly = 3,
        Biweekly = 4
    }
}
