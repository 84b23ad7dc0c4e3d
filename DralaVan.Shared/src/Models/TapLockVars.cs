/*
 * Value type holding whether taps are locked; its default has Locked false.
 */
namespace DralaVan.Shared.Models
{
    public struct TapLockVars
    {
        public bool Locked;
    }
}
