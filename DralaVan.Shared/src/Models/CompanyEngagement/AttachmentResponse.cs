/*
 * Plain data for one attached file: its name, type, two ids, a download link and a flag that
 * allows downloading.
 */
namespace DralaVan.Shared.Models.CompanyEngagement;

public class AttachmentResponse
{
    public string? FileName { get; set; }

    public string? FileType { get; set; }

    public Guid FileId { get; set; }

    public Guid ReferenceId { get; set; }

    public string? DownloadUrl { get; set; }

    public bool CanDownload { get; set; }
}
