/*
 * Two counters of courses: how many are assigned and how many are overdue.
 */
namespace DralaVan.Shared.Models.LearningManagmentSystem;

public class AssignedCourseCounts
{
    public int Assigned { get; set; }

    public int Overdue { get; set; }
}
