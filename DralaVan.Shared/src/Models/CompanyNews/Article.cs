/*
 * Models a company news article as one root object with nested parts for audience, image,
 * notification, status, attachments, view counts, audit trail, publish window and event window.
 * Every nested part is a plain settable class without change notification. Each part on Article is
 * nullable, so readers must check for null before reading inside it.
 */
namespace DralaVan.Shared.Models.CompanyNews;

public class Article
{
    public int ClientId { get; set; }

    public Guid ArticleId { get; set; }

    public int CompanyId { get; set; }

    public string? Title { get; set; }

    public string? Body { get; set; }

    public ArticleAudience? Audience { get; set; }

    public ArticleImage? Image { get; set; }

    /// <summary>
    /// An article can carry its image three ways: a file-store reference, a blob id with a MIME
    /// type, or a direct URL. Nothing here keeps the three in step.
    /// </summary>
    public ArticleImageBlob? ImageBlob { get; set; }

    public string? ImageUrl { get; set; }

    public ArticleNotification? Notification { get; set; }

    public ArticleStatus? Status { get; set; }

    public List<ArticleAttachment>? Attachments { get; set; }

    public ArticleAnalytics? Analytics { get; set; }

    public ArticleAudit? Audit { get; set; }

    public ArticlePublish? PublishDates { get; set; }

    public ArticleEvent? EventDates { get; set; }
}

public class ArticleAudit
{
    /// <summary>
    /// CreatedDate is not nullable, so when it is absent it stays DateTime.MinValue. ModifiedDate
    /// and ModifiedBy can be null.
    /// </summary>
    public DateTime CreatedDate { get; set; }

    public string? CreatedBy { get; set; }

    public DateTime? ModifiedDate { get; set; }

    public string? ModifiedBy { get; set; }
}

public class ArticleAnalytics
{
    /// <summary>
    /// The three counters are stored independently; no rule here ties TotalViews to the daily or
    /// weekly figures.
    /// </summary>
    public int DailyViews { get; set; }
    public int WeeklyViews { get; set; }
    public int TotalViews { get; set; }
}

public class ArticleAttachment
{
    public string? FileStoreId { get; set; }
    public bool IsFileStoreDocument { get; set; }
    public string? PhysicalFileId { get; set; }
    public string? PerformDocumentId { get; set; }
    public string? DetailsUrl { get; set; }
    public string? DownloadUrl { get; set; }
    public string? FileName { get; set; }
}

public class ArticleImage
{
    public string? FileStoreId { get; set; }
    public string? DetailsUrl { get; set; }
    public string? DownloadUrl { get; set; }
}

public class ArticleImageBlob
{
    public string? MimeType { get; set; }
    public string? BlobId { get; set; }
}

public class ArticleAudience
{
    public TargetAudiences TargetType { get; set; }
    /// <summary>
    /// TargetListId is optional and sits beside TargetType; no check here ties the two together.
    /// </summary>
    public Guid? TargetListId { get; set; }
}

public class ArticleEvent
{
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}

public class ArticlePublish
{
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    /// <summary>
    /// StartDateDisplay and StartDateAutomationId are separate strings and are not derived from
    /// StartDate, so code that changes StartDate must set them as well.
    /// </summary>
    public string? StartDateDisplay { get; set; }

    public string? StartDateAutomationId { get; set; }
}

public class ArticleNotification
{
    public bool SendNotifications { get; set; }
    /// <summary>
    /// NotificationSentOn is independent of SendNotifications, so either one can be set without the
    /// other.
    /// </summary>
    public DateTime? NotificationSentOn { get; set; }
}
