/*
 * Attachment record whose MIME type drives three flags, of which exactly one is true: image, PDF
 * or other.
 */
namespace DralaVan.Modules.OneOnOnes.Models;

public class Attachments
{
    public int Pk { get; set; }
    public string Url { get; set; }
    public string FileName { get; set; }
    public string MimeType { get; set; }
    public bool FromTemplate { get; set; }
    public string DownloadUrl { get; set; }
    public bool CanChange { get; set; }
    public bool CanDelete { get; set; }
    public UserProfileType Creator { get; set; }
    /// <summary>
    /// Matching is exact and case-sensitive, so "image/svg+xml" or "IMAGE/PNG" count as others.
    /// </summary>
    public bool IsImage => MimeType == "image/jpeg" || MimeType == "image/png" || MimeType == "image/gif" || MimeType == "image/webp";
    public bool IsPdf => MimeType == "application/pdf";
    public bool IsOthers => !IsPdf && !IsImage;
}
