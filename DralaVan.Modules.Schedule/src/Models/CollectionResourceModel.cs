/*
 * Shapes a paged API response as a data sequence plus metadata, which holds links, paging info and
 * the filters that were applied. The constructors build every nested object, so a new instance has
 * no null members until something assigns null to them.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Models;
using Newtonsoft.Json;

namespace DralaVan.Modules.Schedule.Models;

public class CollectionResourceModel<T>
{
    /// <summary>
    /// Starts Data as an empty list, so code can enumerate it before any items are set.
    /// </summary>
    public CollectionResourceModel()
    {
        Data = new List<T>();
        Meta = new Meta();
    }

    [JsonProperty("meta")]
    public Meta Meta { get; set; }

    [JsonProperty("data")]
    public IEnumerable<T> Data { get; set; }
}

public class Meta
{
    /// <summary>
    /// Creates all three parts so callers can write, for example, Meta.Filter.StartDate without
    /// first checking Filter for null.
    /// </summary>
    public Meta()
    {
        Links = new Links();
        this.Paging = new DralaVan.Shared.Models.Schedule.Paging();
        Filter = new Filters();
    }

    public Links Links { get; set; }

    /// <summary>
    /// Written with the full namespace, which makes clear that this Paging type comes from the
    /// shared models.
    /// </summary>
    public DralaVan.Shared.Models.Schedule.Paging Paging { get; set; }

    public Filters Filter { get; set; }
}

public class Links
{
    public string Self { get; set; }

    public string Prev { get; set; }

    public string Next { get; set; }
}

/// <summary>
/// Every filter is nullable, so a filter that was not supplied stays null instead of becoming a
/// default date or an empty Guid.
/// </summary>
public class Filters
{
    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public Guid? LocationId { get; set; }

    public Guid? PositionId { get; set; }

    public Guid? DepartmentId { get; set; }

    public Guid? EmployeeId { get; set; }
}
