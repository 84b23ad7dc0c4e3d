/*
 * Three-state checkbox value; with implicit numbering True is 0, so it is the default.
 */
namespace DralaVan.Shared.Enums
{
    public enum MultiFEINShowAllCheckBoxState
    {
        True,
        False,
        Empty
    }
}
