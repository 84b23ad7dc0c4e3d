/*
 * Two shift operations, create and delete, with fixed numeric values.
 */
#nullable disable
namespace DralaVan.Modules.Schedule.Enums
{
    public enum IgnoreWarningsType
    {
        CreateShift = 0,
        DeleteShift = 1,
    }
}
