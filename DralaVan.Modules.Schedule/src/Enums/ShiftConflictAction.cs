#nullable disable
using System;

namespace DralaVan.Modules.Schedule.Enums
{
    /// <summary>
    /// Each member is a distinct power of two, so members can be OR-combined. None (0) is the empty
    /// set, and HasFlag(None) is always true.
    /// </summary>
    [Flags]
    public enum ShiftConflictAction
    {
        /// <summary>
        /// Conflict cannot be skipped or ignored.
        /// </summary>
        None = 0,

        /// <summary>
        /// Allows the user to skip the shift during publishing.
        /// </summary>
        CanSkip = 1 << 0, // 1

        /// <summary>
        /// Allows the user to ignore this conflict during publishing.
        /// </summary>
        CanIgnore = 1 << 1, // 2

        /// <summary>
        /// Conflict must be manually resolved by the user. Cannot be skipped or ignored.
        /// </summary>
        CanNotIgnore = 1 << 2, // 4
    }
}
