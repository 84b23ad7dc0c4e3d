/*
 * Property-only classes for review query results: wrappers that hold review connections or
 * per-category total counts, plus user profile data.
 */
namespace DralaVan.Modules.Reviews.Models;

// reviews query for a specific user type
public class ReviewsResult
{
    public Connection<ReviewModel> Reviews { get; set; }
}

// result of manager reviews
public class ManagerReviewsResult
{
    public Connection<ReviewModel> ManagerInputReviews { get; set; }
    public Connection<ReviewModel> ManagerPresubmitReviews { get; set; }
}

// top-level reviews categories' counts
public class ReviewsOverviewCounts
{
    public TotalCountType EmployeeInputReviews { get; set; }
    public TotalCountType ManagerInputReviews { get; set; }
    public TotalCountType ManagerPresubmitReviews { get; set; }
    public TotalCountType ApprovalReviews { get; set; }
    public TotalCountType ContentAcknowledgmentReviews { get; set; }
}

//  count of total reviews
public class TotalCountType
{
    public int TotalCount { get; set; }
}

public class CurrentUserType
{
    public UserProfileType currentUser { get; set; }
}
public class UserProfileType
{
    /// <summary>
    /// Pk is the value that ReviewAnswerHelper compares against the current user's Pk to decide
    /// roles.
    /// </summary>
    public int Pk { get; set; }
    public string HrisId { get; set; }
    public string FullName { get; set; }
    public string ProfileImageUrl { get; set; }
    public string Position { get; set; }
    public bool IsManager { get; set; }
    public int AdminContentVisibility { get; set; }
    /// <summary>
    /// Nests another profile of the same type, so a chain of reporting lines can be represented.
    /// </summary>
    public UserProfileType ReportsTo { get; set; }
}
