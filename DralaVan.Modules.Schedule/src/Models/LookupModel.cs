namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// A string-keyed lookup entry with a name and description.
/// </summary>
public class LookupModel
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }

    /// <summary>
    /// Sets only Id and Name; Description stays null under both constructors.
    /// </summary>
    public LookupModel(string id, string name)
    {
        Id = id;
        Name = name;
    }

    public LookupModel()
    {

    }
}
