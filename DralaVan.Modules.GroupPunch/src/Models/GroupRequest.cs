namespace DralaVan.Modules.GroupPunch.Models;

/// <summary>A punch group as GET groups returns it.</summary>
public class PunchGroup
{
    public Guid GroupId { get; set; }
    public string GroupName { get; set; }
}

/// <summary>Body of savegrouppunch (new group, GroupId empty) and upsertgrouppunch.</summary>
public class GroupRequest
{
    public Guid GroupId { get; set; }
    public string GroupName { get; set; }
}

/// <summary>One employee of a group, as savegrouppunchemployees takes them.</summary>
public class GroupEmployeeRequest
{
    public Guid GroupId { get; set; }
    public long EmployeeUid { get; set; }
}
