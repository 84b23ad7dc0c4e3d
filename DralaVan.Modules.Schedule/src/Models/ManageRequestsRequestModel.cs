namespace DralaVan.Modules.Schedule.Models;

/// <summary>
/// Groups a filter with a page number, a page size and a sort string for one request listing.
/// </summary>
public class ManageRequestsRequestModel
{
    public Filter Filter { get; set; }
    public int Page { get; set; }
    public int PageSize { get; set; }
    public string Sort { get; set; }
}
