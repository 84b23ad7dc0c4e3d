/*
 * View model for a page that previews one image or PDF document and lets the user share it.
 * Navigation query parameters fill in the document id, name, URL and service client. Initialize
 * decides between image and PDF from the name, then calls LoadDocument, which asks the document
 * helper for a file URL and updates RefreshObj and IsDocumentLoaded. RetryCommand reruns that
 * load. DownLoadCommand shares either a second download (images) or the already loaded FileUrl
 * (PDFs).
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.CompanyEngagement.ViewModels
{
    [QueryProperty(nameof(DocumentId), nameof(DocumentId))]
    [QueryProperty(nameof(DocumentName), nameof(DocumentName))]
    [QueryProperty(nameof(DocumentUrl), nameof(DocumentUrl))]
    [QueryProperty(nameof(ServiceClient), "serviceClient")]
    public partial class PreviewImageOrPdfFileViewModel : ViewModelBase, Shared.Interfaces.ITapLock
    {
        readonly IDocumentHelper _documentHelper;
        readonly IShare _share;
        readonly Shared.Logging.ILogger _logger;
        readonly Shared.PlatformInterfaces.IActivityIndicator _activityIndicator;

        [ObservableProperty] RefreshObject _refreshObj;
        [ObservableProperty] string _fileUrl;
        [ObservableProperty] string _documentId;
        [ObservableProperty] string _documentUrl;
        [ObservableProperty] string _documentName;
        [ObservableProperty] bool _isDocumentLoaded;
        [ObservableProperty] bool _isImage;
        [ObservableProperty] Shared.Enums.ServiceClients _serviceClient;
        public ICommand RetryCommand { get; set; }
        public RelayCommand DownLoadCommand { get; }


        public PreviewImageOrPdfFileViewModel(IDocumentHelper documentHelper, IShare share, Shared.Logging.ILogger logger, Shared.PlatformInterfaces.IActivityIndicator activityIndicator)
        {
            _documentHelper = documentHelper;
            _share = share;
            _logger = logger;
            _activityIndicator = activityIndicator;
            // Starting state shows the no-records text until a load succeeds.
            RefreshObj = new RefreshObject
            {
                DataRefresh = false,
                IsNoRecordsTextVisible = true
            };
            DownLoadCommand = new RelayCommand(DownloadOrShareDocument);
            // Sets the same flags LoadDocument resets before it retries.
            RetryCommand = new Command(async () =>
            {
                RefreshObj.IsNoRecordsTextVisible = true;
                RefreshObj.DataRefresh = false;
                await LoadDocument();
            });
        }

        public async void Initialize()
        {
            // IsImage is set only for a non-empty name; otherwise it stays false and the document
            // is handled as a PDF. For example, "Invoice.PDF" lowercases to contain "pdf", so
            // IsImage becomes false.
            if (!string.IsNullOrEmpty(DocumentName))
                IsImage = !DocumentName.ToLower().Contains("pdf");
            await LoadDocument();
        }

        private async Task LoadDocument()
        {
            // Resetting first means a failed or retried load never leaves the page marked as
            // loaded.
            RefreshObj.DataRefresh = false;
            RefreshObj.IsNoRecordsTextVisible = true;
            IsDocumentLoaded = false;
            try
            {
                // The helper's key is DocumentId followed directly by DocumentName, for example
                // "42" and "scan.png" give "42scan.png".
                FileUrl = await _documentHelper.DownloadDocument(DocumentId + DocumentName, DocumentUrl, ServiceClient, false);
                if (!string.IsNullOrEmpty(FileUrl))
                {
                    RefreshObj.IsNoRecordsTextVisible = false;
                    RefreshObj.IsNoDataFound = false;
                    IsDocumentLoaded = true;
                    return;
                }

                // Reached when the helper returns null or empty, so IsDocumentLoaded stays false.
                RefreshObj.IsNoDataFound = true;
            }
            catch (Exception e)
            {
                // The exception is reported and swallowed, and flags keep their reset values.
                _logger.ReportException(e);
            }
        }

        /// <summary>
        /// Being async void, it catches its own exceptions so none escape to the command.
        /// </summary>
        private async void DownloadOrShareDocument()
        {
            try
            {
                if (IsImage)
                {
                    _activityIndicator.ShowActivityIndicator();
                    // Images are fetched again from FileUrl with the final argument true, and are
                    // shared only if a path comes back.
                    var filePath = await _documentHelper.DownloadDocument(DocumentId + DocumentName, FileUrl, ServiceClient, true);
                    if (!string.IsNullOrEmpty(filePath))
                        await _share.RequestAsync(new ShareFileRequest { File = new ShareFile(filePath) });
                }
                else if (FileUrl != null)
                {
                    await _share.RequestAsync(new ShareFileRequest { Title = Title, File = new ShareFile(FileUrl) });
                }
            }
            catch (Exception e)
            {
                _logger.ReportException(e);
            }
            finally
            {
                // Runs on every path, including the PDF path where the indicator was never shown.
                _activityIndicator.HideActivityIndicator();
            }
        }

        public TapLockVars TapLockVars { get; set; }
    }
}
