namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// A work site offered by the schedule filters.
/// </summary>
public class WorkSiteModel : DropdownModel
{
}
