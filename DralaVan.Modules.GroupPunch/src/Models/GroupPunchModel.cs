namespace DralaVan.Modules.GroupPunch.Models;

/// <summary>Body of punchemployeegroup: one punch for every employee listed.</summary>
public class GroupPunchModel
{
    public Guid? GroupId { get; set; }
    public string PunchType { get; set; }
    public DateTime PunchDate { get; set; }
    public string DepartmentNumber { get; set; }
    public List<long> EmployeeUids { get; set; } = new();
    public List<RecentPunchLaborCode> LaborCodes { get; set; } = new();
}

public class GroupPunchDepartment
{
    public string DepartmentNumber { get; set; }
    public string DepartmentName { get; set; }
    public string DisplayName => DepartmentNumber == null || DepartmentNumber == "0" ? DepartmentName : $"{DepartmentNumber} - {DepartmentName}";
}
