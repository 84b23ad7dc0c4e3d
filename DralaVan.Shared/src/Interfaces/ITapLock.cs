/*
 * Declares an object exposing a TapLockVars struct; as a value type it is copied on read, so
 * change Locked by assigning the whole struct.
 */
using DralaVan.Shared.Models;

namespace DralaVan.Shared.Interfaces
{
    public interface ITapLock
    {
        TapLockVars TapLockVars { get; set; }
    }
}
