/*
 * Collect or ignore warnings; numbering starts at 1, so zero matches no member.
 */
#nullable disable
namespace DralaVan.Modules.Schedule.Enums
{
    public enum WarningAction
    {
        Collect = 1 ,
        Ignore = 2,
    }
}
