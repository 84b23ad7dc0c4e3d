namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Represents the different types of repeated shift edits.
/// </summary>
public enum RepeatedShiftEditType
{
    /// <summary>
    /// Represents the edit type where only one shift is the target of the edit.
    /// </summary>
    OneShift = 1,

    /// <summary>
    /// Represents the edit type where only the current and the following shifts are the target of the edit.
    /// </summary>
    FollowingShifts = 2,

    /// <summary>
    /// Represents the edit type where all shifts are the target of the edit.
    /// </summary>
    AllShifts = 3,

    /// <summary>
    /// Represents the edit type where no edit is requested.
    /// </summary>
    None = 4,
}
