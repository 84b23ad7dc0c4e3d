using DralaVan.Shared.Models.LearningManagmentSystem;
using Refit;

namespace DralaVan.Modules.LearningManagementSystem.Services;

/// <summary>
/// Refit client of the learning (Litmos) function, through IAuthenticatedApimClient.
/// </summary>
public interface ILitmosFunction
{
    [Get("/litmos/v1/clients/{clientId}/employees/{employeeUid}/assignedcourses/count")]
    IObservable<AssignedCourseCounts> GetAssignedCourseCount(int clientId, long employeeUid, [AliasAs("dueWithinDays")] int dueWithinDays);

    [Get("/litmos/v1/clients/{clientId}/employees/{employeeUid}/assignedcourses")]
    Task<List<AssignedCourse>> GetAssignedCourses(int clientId, long employeeUid);
}
