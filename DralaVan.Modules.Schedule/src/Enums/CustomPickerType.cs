namespace DralaVan.Modules.Schedule.Enums;

/// <summary>
/// Enumeration representing different custom picker types.
/// </summary>
public enum CustomPickerType
{
    /// <summary>
    /// Values are implicit from 0; inserting members renumbers later ones.
    /// </summary>
    ShiftColor,
    ActivityType,
    Job,
    Department,
    Worksite,
    Client,
    Project,
    JobType,
    Rate,
    Currency,
    Employee,
    Location,
    WorkLocation,
}
