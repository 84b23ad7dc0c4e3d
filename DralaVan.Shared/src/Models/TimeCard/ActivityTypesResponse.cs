/*
 * Carries one activity type record with its display name, color and owning company, plus an
 * IsSelected flag.
 */
namespace DralaVan.Shared.Models.TimeCard;

public class ActivityTypesResponse
{
    public string id { get; set; }
    public string name { get; set; }
    public string color { get; set; }
    public int companyId { get; set; }
    public int type { get; set; }
    public bool isCustom { get; set; }
    public bool IsSelected { get; set; }
}
