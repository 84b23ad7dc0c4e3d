/*
 * Models a paged response: data holds the received requests, and meta.paging gives the page
 * number, page size, page count and total count as JSON-mapped integers.
 */
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.Schedule;
public class RequestsReceivedResponseModel
{
    [JsonProperty("meta")]
    public Meta Meta { get; set; }

    [JsonProperty("data")]
    public List<ReceivedRequestData> Data { get; set; }
}

public class Paging
{
    [JsonProperty("page")]
    public int Page { get; set; }

    [JsonProperty("pageSize")]
    public int PageSize { get; set; }

    [JsonProperty("pagesCount")]
    public int PagesCount { get; set; }

    [JsonProperty("totalCount")]
    public int TotalCount { get; set; }
}

public class Meta
{
    [JsonProperty("paging")]
    public Paging Paging { get; set; }
}
