/*
 * Marks an object whose IsDirty flag callers can both read and set.
 */
namespace DralaVan.Shared.Interfaces
{
    public interface IDirty
    {
        bool IsDirty { get; set; }
    }
}
