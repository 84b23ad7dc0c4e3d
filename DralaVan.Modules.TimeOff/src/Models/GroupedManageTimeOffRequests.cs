using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Models;

/// <summary>
/// One status group of the manager's requests (items are the requests of that status).
/// </summary>
public class GroupedManageTimeOffRequests : List<ManageTimeOffRequest>
{
    public GroupedManageTimeOffRequests(string groupStatusCode)
    {
        GroupStatusCode = groupStatusCode;
    }

    public string GroupStatusCode { get; }

    public string GroupStatus { get; set; }

    public int GroupCount { get; set; }

    public bool IsCollapsed { get; set; }
}
