namespace DralaVan.Shared.Models.LearningManagmentSystem;

/// <summary>
/// Assigned training course. IsOverdue is stored rather than computed from DueDate, so
/// HasUpcomingDueDate and IsNotOverdue follow whatever sets it. A null DueDate makes NoDueDate true
/// and HasUpcomingDueDate false. The display strings are not derived here and must be set in step
/// with DueDate and PercentComplete.
/// </summary>
public class AssignedCourse
{
    /// <summary>
    /// The Id that corresponds to the course.
    /// Use this to fetch detailed information from the Learning API.
    /// </summary>
    public int CourseId { get; set; }

    /// <summary>
    /// The name of the course.
    /// Useful in list views.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// The day the course was made due.
    /// </summary>
    public DateTimeOffset? DueDate { get; set; }

    /// <summary>
    /// A text representation of the date the course is due.
    /// Use this if you are making changes to the Due Date. (ex. No Due Date)
    /// Use `DueDate` for all other instances.
    /// </summary>
    public string DueDateDisplay { get; set; } = string.Empty;

    /// <summary>
    /// Whether or not a course has a due date.
    /// </summary>
    public bool NoDueDate => !DueDate.HasValue;

    /// <summary>
    /// Whether or not a course has a due date in the future.
    /// </summary>
    public bool HasUpcomingDueDate => DueDate.HasValue && !IsOverdue;

    /// <summary>
    /// Whether or not the due date has passed.
    /// </summary>
    public bool IsOverdue { get; set; }

    /// <summary>
    /// Whether or not the due date has still yet to be reached.
    /// </summary>
    public bool IsNotOverdue => !IsOverdue;

    /// <summary>
    /// The percentage of a course a user has completed.
    /// Use this for calculations.
    /// </summary>
    public float PercentComplete { get; set; }

    /// <summary>
    /// A user friendly version of the `PercentComplete`.
    /// Use this to display the percentage to the user.
    /// </summary>
    public string PercentCompleteDisplay { get; set; } = string.Empty;
}
