using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DralaVan.Modules.CompanyNews.Services;
using DralaVan.Modules.CompanyNews.Views;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyNews;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyNews.ViewModels;

/// <summary>
/// The selected client's company news articles; pull to refresh loads them again and a tap opens
/// the article's details.
/// </summary>
public partial class CompanyNewsViewModel : ViewModelBase
{
    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;

    [ObservableProperty] private ObservableCollection<Article> _articles = new();
    [ObservableProperty] private bool _hasData;
    [ObservableProperty] private bool _isRefreshing;

    public CompanyNewsViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil, ILogger logger)
    {
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _appUtil = appUtil;
        _logger = logger;
        _ = LoadArticlesAsync();
    }

    [RelayCommand]
    private async Task RefreshArticlesList()
    {
        IsRefreshing = true;
        await LoadArticlesAsync();
        IsRefreshing = false;
    }

    [RelayCommand]
    private async Task Navigate(Article article)
    {
        if (article is null)
            return;
        await Shell.Current.GoToAsync(nameof(ArticleDetails), new Dictionary<string, object> { { nameof(Article), article } });
    }

    public async Task LoadArticlesAsync()
    {
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            var articles = await _mobileAuthHcmClient.CreateService<ICompanyNews>().GetCompanyNewsArticlesAsync(_appUtil.SelectedClient.ClientId);
            _appUtil.Articles = new ObservableCollection<Article>(articles ?? new List<Article>());
            Articles = _appUtil.Articles;
            HasData = Articles.Any();
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = !HasData, IsNoDataFound = !HasData };
        }
        catch (Exception ex)
        {
            _logger.ReportException(ex);
            HasData = false;
            RefreshObj = new RefreshObject { DataRefresh = false, IsNoRecordsTextVisible = true };
        }
    }
}
