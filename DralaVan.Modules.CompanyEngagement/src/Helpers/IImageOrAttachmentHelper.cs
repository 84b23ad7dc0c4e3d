/*
 * Contract for uploading a file to a group and naming the uploaded file.
 */
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.CompanyEngagement.Helpers;

public interface IImageOrAttachmentHelper
{
    Task<AttachmentResponse> PostImageOrAttachment(int groupNo, string filePath);
    string BuildFileName(string fileName, bool isPngOrJpg);
}
