namespace DralaVan.Modules.GroupPunch.Models;

/// <summary>One group punch of the punch history; the Recent* and *Generated texts are set by RecentPunchesViewModel.</summary>
public class RecentPunch
{
    public DateTime PunchDate { get; set; }
    public string Status { get; set; }
    public string Activity { get; set; }
    public string DepartmentNumber { get; set; }
    public string DepartmentName { get; set; }
    public List<RecentPunchLaborCode> LaborCodes { get; set; } = new();
    public List<Employee> Employees { get; set; } = new();

    public string EmployeesCount { get; set; }
    public string RecentPunchDate { get; set; }
    public string RecentPunchTime { get; set; }
    public string DepartmentNameGenerated { get; set; }
}

public class RecentPunchLaborCode
{
    public string Category { get; set; }
    public string Code { get; set; }
}
