/*
 * Uploads a local file to a group as a multipart form and returns the server's AttachmentResponse,
 * or null. It needs a valid session and otherwise shows the login page. The file is sent under a
 * generated timestamp name that BuildFileName makes, and that name is reused for the Name and
 * Description fields. Null is returned for a null path, a non-success status or any exception; an
 * exception also shows a generic error alert and is reported to the logger.
 */
using Newtonsoft.Json;
using DralaVan.Modules.CompanyEngagement.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyEngagement;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using System.Net.Http.Headers;
using Environment = System.Environment;

namespace DralaVan.Modules.CompanyEngagement.Helpers;
public class ImageOrAttachmentHelper : IImageOrAttachmentHelper
{
    private readonly ILogger _logger;
    private readonly IAppUtil _appUtil;
    private readonly IFileFormatHelper _fileFormatHelper;
    private readonly IAuthenticatedApimClient _authenticatedApimClient;
    private readonly IAlertsHelper _alertsHelper;

    public ImageOrAttachmentHelper(ILogger logger, IAppUtil appUtil, 
        IFileFormatHelper fileFormatHelper, IAuthenticatedApimClient authenticatedApimClient, IAlertsHelper alertsHelper)
    {
        _logger = logger;
        _appUtil = appUtil;
        _fileFormatHelper = fileFormatHelper;
        _authenticatedApimClient = authenticatedApimClient;
        _alertsHelper = alertsHelper;
    }
    public async Task<AttachmentResponse> PostImageOrAttachment(int groupNo, string filePath)
    {

        // No upload is tried without a session; the caller just gets null after the login page is
        // shown.
        if (!await _appUtil.HasValidSession())
        {
            await _appUtil.ShowLoginPage();
            return null;
        }

        try
        {
            if (filePath is not null)
            {
                string filename = Path.GetFileName(filePath);

                // Decides whether the upload name keeps the file's own format or is forced to jpg.
                bool isPngOrJpg = _fileFormatHelper.IsPngOrJpg(filePath);

                // The device's own file name is never sent; only this generated name is.
                var handledWrongFormatFilename = BuildFileName(filename, isPngOrJpg);

                var client = _authenticatedApimClient.CreateService<ICompanyEngagementService>();

                using var content = new MultipartFormDataContent();

                // The stream is disposed with the content when this block ends.
                using var file = new StreamContent(new FileStream(filePath, FileMode.Open));

                // The content type comes from the original name's format, not from the generated
                // name's extension.
                file.Headers.ContentType = new MediaTypeHeaderValue($"image/{_fileFormatHelper.GetFileFormat(filename)}");

                // FileNameStar adds the RFC 5987 encoded form of the same name beside the plain
                // FileName.
                file.Headers.ContentDisposition =
                new ContentDispositionHeaderValue("form-data")
                {

                    Name = "File",

                    FileName = handledWrongFormatFilename,

                    FileNameStar = handledWrongFormatFilename,
                };

                var fileName = new StringContent(handledWrongFormatFilename);

                var description = new StringContent(handledWrongFormatFilename);

                // The service receives the parts under the form field names File, Name and
                // Description.
                content.Add(file, "File");

                content.Add(fileName, "Name");

                content.Add(description, "Description");

                var res = await client.PostAttachment(groupNo, content);

                if (res.IsSuccessStatusCode)
                {

                    // The body is read as text and deserialized; the response type is not checked
                    // first.
                    return JsonConvert.DeserializeObject<AttachmentResponse>(await res.Content.ReadAsStringAsync());

                }
                else
                {
                    return null;
                }
            }
        }

        catch (Exception ex)
        {
            // Any failure lands here, such as the file not opening, the request failing or bad
            // JSON; the user sees the alert before the error is logged.
            await _alertsHelper.DisplayAlertAsync(TextHelper.GetText("Error"), TextHelper.GetText("UnknownError"), TextHelper.GetText("Ok"));
            _logger?.ReportException(ex);
            return null;
        }
        // Reached only when filePath is null.
        return null;
    }

    public string BuildFileName(string fileName, bool isPngOrJpg)
    {
        // The name is month, day, four-digit year, an underscore, then 12-hour hour, minutes and
        // seconds, taken from local time.
        var fileTimestamp = $"{DateTime.Now:MMddyyyy_hhmmss}";

        var fileTimestampValue = fileTimestamp ?? "";

        // Any file that is not PNG or JPG gets the extension jpg; PNG and JPG files keep
        // GetFileFormat's result.
        var fileFormat = isPngOrJpg ? _fileFormatHelper.GetFileFormat(fileName) : "jpg";

        return fileTimestampValue + "." + fileFormat;
    }
}
