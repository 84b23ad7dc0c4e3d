namespace DralaVan.Modules.GroupPunch.Models;

/// <summary>An employee of the client as the group punch lists and punch history return it.</summary>
public class Employee
{
    public long EmployeeUid { get; set; }
    public string EmployeeNumber { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string FullName { get; set; }
    public string EmployeeName { get; set; }
}
