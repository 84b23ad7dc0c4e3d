/*
 * Downloads a document to a local file for display and lets the user share it. Navigation query
 * parameters set the id, name, URL and service client, then OnNavigatedTo runs LoadDocument, which
 * asks the document helper for a local path and sets the RefreshObj flags and IsDocumentLoaded
 * from the result. RetryCommand runs the same load again, and ToolBarActionCommand shares the
 * downloaded file.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;

namespace DralaVan.Shared.ViewModels;

[QueryProperty("DocumentId", "documentId")]
[QueryProperty("DocumentName", "documentName")]
[QueryProperty("DocumentUrl", "documentUrl")]
[QueryProperty("ServiceClient", "serviceClient")]
public partial class DocumentPdfViewModel : ViewModelBase
{
    private readonly IDocumentHelper   _documentHelper;
    private readonly ILogger           _logger;
    [ObservableProperty] private RefreshObject? _refreshObj;
    [ObservableProperty] private string? _documentId;
    [ObservableProperty] private string? _documentUrl;
    [ObservableProperty] private string? _documentName;
    [ObservableProperty] private string? _filePath;
    [ObservableProperty] private bool _isDocumentLoaded;
    [ObservableProperty] private Enums.ServiceClients _serviceClient;

    public ICommand? RetryCommand { get; set; }

    public ICommand? ToolBarActionCommand { get; set; }

    public DocumentPdfViewModel(IDocumentHelper documentHelper, ILogger logger)
    {
        _documentHelper = documentHelper;
        _logger = logger;
        RefreshObj = new RefreshObject
        {
            DataRefresh = false,
            IsNoRecordsTextVisible = true,
        };
        RetryCommand = new Command(async () =>
        {
            RefreshObj.IsNoRecordsTextVisible = true;
            RefreshObj.DataRefresh = false;
            await LoadDocument();
        });
        ToolBarActionCommand = new Command(async () =>
            {
                // Sharing depends on FilePath having been set by an earlier LoadDocument call.
                if (FilePath != null)
                {
                    await Share.RequestAsync(new ShareFileRequest()
                    {
                        Title = Title,
                        File = new ShareFile(FilePath)
                    });
                }
            }
        );
    }

    private async Task LoadDocument()
    {
        // Flags are reset first so a retry starts from the "not loaded" state whatever the
        // previous outcome was.
        RefreshObj.DataRefresh = false;
        RefreshObj.IsNoRecordsTextVisible = true;
        IsDocumentLoaded = false;
        try
        {
            // The key joins id and name, so id "12" and name "a.pdf" give "12a.pdf"; a null part
            // adds nothing.
            FilePath = await _documentHelper.DownloadDocument(DocumentId + DocumentName, DocumentUrl, ServiceClient, false);
            if (!string.IsNullOrEmpty(FilePath))
            {
                RefreshObj.IsNoRecordsTextVisible = false;
                RefreshObj.IsNoDataFound = false;
                IsDocumentLoaded = true;
            }
            else
            {
                // A null or empty path keeps the no-records text visible and also marks no data
                // found.
                RefreshObj.IsNoDataFound = true;
            }
        }
        catch (Exception ex)
        {
            // The exception is logged and not rethrown, so the reset flags remain and
            // IsDocumentLoaded stays false.
            _logger.ReportException(ex);
        }
    }

    public async Task OnNavigatedTo()
    {
        await LoadDocument();
    }
}
