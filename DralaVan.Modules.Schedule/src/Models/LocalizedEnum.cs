namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Pairs an integer key with its raw value, localized text and a selection flag.
/// </summary>
public class LocalizedEnum
{
    public int Key { get; set; }
    public string Value { get; set; }
    public string LocalizedText { get; set; }
    public bool IsSelected { get; set; }
}
