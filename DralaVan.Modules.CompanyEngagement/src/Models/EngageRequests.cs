using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Models;

// Request bodies the engage service sends (ICompanyEngagementService), with the members
// AddGroupRequestHelper and the screens fill.

public class CreateCommentRequest
{
    public string CommentText { get; set; }
    public Guid PostId { get; set; }
}

public class FeedImageData
{
    public string fileName { get; set; }
    public string fileStatus { get; set; }
    public Guid? fileStoreId { get; set; }
    public string fileType { get; set; }
}

public class AddFeedRequest
{
    public int companyId { get; set; }
    public int clientId { get; set; }
    public string name { get; set; }
    public string description { get; set; }
    public string rules { get; set; }
    public bool isActive { get; set; }
    public bool isOptional { get; set; }
    public bool adminApprovalRequired { get; set; }
    public int scopeType { get; set; }
    public List<Guid> selectedUserIds { get; set; }
    public bool hasDirectReports { get; set; }
    public List<Guid> ignoredDirectReports { get; set; }
    public FeedImageData feedImageData { get; set; }
    public List<FeedPermission> feedPermissions { get; set; }
}

public class UpdateMembersRequest
{
    public List<Guid> UserIdsToAddToGroup { get; set; }
    public List<Guid> UserIdsToRemoveFromGroup { get; set; }
    public bool AddDirectReportUsers { get; set; }
}
