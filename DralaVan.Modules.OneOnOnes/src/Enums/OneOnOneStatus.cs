/*
 * Names a one-on-one's two states, pending (0) and completed (1).
 */
namespace DralaVan.Modules.OneOnOnes.Enums
{
    public enum OneOnOneStatus
    {
        Pending = 0,
        Completed = 1
    }
}
