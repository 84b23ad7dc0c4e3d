namespace DralaVan.Shared.Models.CompanyEngagement;

// Request bodies of the engage service's reactions and edits (used by DralaVan.Modules.CompanyEngagement).

public class PostReactionReqModel
{
    public int ReactionTypeId { get; set; }
    public bool IsActive { get; set; }
}

public class CommentReactionReqModel
{
    public int ReactionTypeId { get; set; }
    public bool IsActive { get; set; }
}

public class UpdateCommentRequest
{
    public string CommentText { get; set; }
}

public class UpdateFeedRequest
{
    public string Name { get; set; }
    public string Description { get; set; }
    public string Rules { get; set; }
}
