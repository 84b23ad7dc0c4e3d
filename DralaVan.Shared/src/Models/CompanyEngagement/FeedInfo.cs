/*
 * Plain data for a feed: its id, name, description, active flag and two integer fields, scopeType
 * and Identifier.
 */
namespace DralaVan.Shared.Models.CompanyEngagement;

public class FeedInfo
{
    public Guid FeedId { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public bool IsActive { get; set; }

    public int scopeType { get; set; }

    public int Identifier { get; set; }
}
