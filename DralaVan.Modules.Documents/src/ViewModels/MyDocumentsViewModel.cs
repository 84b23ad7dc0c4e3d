using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.Documents.Services;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Documents.ViewModels;

/// <summary>
/// The company's public documents: listed, searched by name, and one opened in the document viewer.
/// </summary>
public partial class MyDocumentsViewModel : ViewModelBase
{
    private readonly IDocuments _documents;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;
    private List<Document> _allDocuments = new();

    [ObservableProperty] private ObservableCollection<Document> _documentsList = new();
    [ObservableProperty] private bool _hasDocuments;
    [ObservableProperty] private bool _hasNoSearchResults;
    [ObservableProperty] private RefreshObject _refreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };

    public ICommand SearchTextChangedCommand { get; }
    public ICommand NavigateCommand { get; }

    public MyDocumentsViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil, ILogger logger)
    {
        _documents = mobileAuthHcmClient.CreateService<IDocuments>();
        _appUtil = appUtil;
        _logger = logger;
        SearchTextChangedCommand = new Command<TextChangedEventArgs>(e => Search(e?.NewTextValue));
        NavigateCommand = new Command<Document>(async document => await Shell.Current.GoToAsync("DocumentPdf", new Dictionary<string, object>
        {
            { "documentId", document.DocumentId },
            { "documentUrl", document.DownloadUrl },
            { "documentName", document.FileName },
            { "serviceClient", Shared.Enums.ServiceClients.MobileAuthHcmClient }
        }));
        _ = LoadDocumentsAsync();
    }

    public async Task LoadDocumentsAsync()
    {
        try
        {
            var client = _appUtil.SelectedClient;
            var response = await _documents.GetMyDocumentsList(client.ClientId, client.EmployeeUid ?? 0);
            _allDocuments = (response.IsSuccessStatusCode ? await ServiceHelper<List<Document>>.ReadResponse(response) : null) ?? new List<Document>();
            DocumentsList = new ObservableCollection<Document>(_allDocuments);
            HasDocuments = _allDocuments.Any();
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = !HasDocuments, IsNoDataFound = !HasDocuments && response.IsSuccessStatusCode };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
    }

    private void Search(string text)
    {
        DocumentsList = new ObservableCollection<Document>(string.IsNullOrEmpty(text)
            ? _allDocuments
            : _allDocuments.Where(d => d.FileName?.Contains(text, StringComparison.OrdinalIgnoreCase) == true));
        HasNoSearchResults = HasDocuments && !DocumentsList.Any();
    }
}
