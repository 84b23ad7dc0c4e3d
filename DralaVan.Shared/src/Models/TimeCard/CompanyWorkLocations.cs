/*
 * Holds a company's work locations and default choice, with separate shapes for a location entry,
 * a selectable location item and a locations response.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text.Json.Serialization;
namespace DralaVan.Shared.Models.TimeCard;
public class CompanyWorkLocations
{
    private List<WorkLocation> _workLocations = new();

    public int ClientId { get; set; }

    /// <summary>
    /// The setter swaps null for an empty list and the field starts empty, so the getter never
    /// returns null.
    /// </summary>
    public List<WorkLocation> WorkLocations { get => _workLocations; set => _workLocations = value ?? new(); }

    public long? DefaultWorkLocation { get; set; }
    public bool? ProfileHasWorkLocations { get; set; }
}

public class WorkLocation
{
    public Guid WorkLocationId { get; set; }
    public Guid TenantId { get; set; }

    public long? WorkLocationUid { get; set; }

    public int CompanyId { get; set; }

    public string Name { get; set; }

    public string Number { get; set; }

    public string TimeZone { get; set; }

    public long SequenceNumber { get; set; }

    public DateTime? EventTime { get; set; }

    public bool IsActive { get; set; }

    public bool IsEmployeeHasAccess { get; set; }
    public bool IsSelected { get; set; }
}

/// <summary>
/// Derives from ObservableObject, but these are plain auto-properties, so setting IsSelected raises
/// no PropertyChanged.
/// </summary>
public class WorkLocationResponse : ObservableObject
{
    public string Id { get; set; }

    public string Name { get; set; }

    public long? Uid { get; set; }

    public bool IsSelected { get; set; }
}

public class WorkLocationsResponse
{
    public int ClientId { get; set; }

    public List<WorkLocation> WorkLocations { get; set; }

    /// <summary>
    /// Unlike CompanyWorkLocations, the default uid and flag here are non-nullable, so missing
    /// values read as 0 and false.
    /// </summary>
    public long DefaultWorkLocationUid { get; set; }

    public bool ProfileHasWorkLocations { get; set; }
}
