/*
 * Review state number with its settings: a title and per-role flags for whether the employee and
 * the manager may answer or presubmit.
 */
namespace DralaVan.Modules.Reviews.Models;

public class SnapshotStates
{
    public int State { get; set; }
    public Settings Settings { get; set; }
}

public class Settings
{
    public string Title { get; set; }
    public bool EmployeeCanAnswer { get; set; }
    public bool ManagerCanAnswer { get; set; }
    public bool EmployeeCanPresubmit { get; set; }
    public bool ManagerCanPresubmit { get; set; }
}
