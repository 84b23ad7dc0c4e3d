using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Modules.CompanyNews.Services;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Models.CompanyNews;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.CompanyNews.ViewModels;

/// <summary>
/// One article, handed on by the news list and loaded in full from the server.
/// </summary>
public partial class ArticleDetailsViewModel : ViewModelBase
{
    private readonly IMobileAuthHcmClient _mobileAuthHcmClient;
    private readonly IAppUtil _appUtil;
    private readonly ILogger _logger;

    [ObservableProperty] private Article _article;
    [ObservableProperty] private bool _hasData;

    public ArticleDetailsViewModel(IMobileAuthHcmClient mobileAuthHcmClient, IAppUtil appUtil, ILogger logger)
    {
        _mobileAuthHcmClient = mobileAuthHcmClient;
        _appUtil = appUtil;
        _logger = logger;
        HasBackButton = true;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);
        if (query != null && query.TryGetValue(nameof(Article), out var value) && value is Article article)
        {
            Article = article;
            _ = LoadArticleDetailsAsync(article.ArticleId);
        }
    }

    public async Task LoadArticleDetailsAsync(Guid articleId)
    {
        RefreshObj = new RefreshObject { DataRefresh = true, IsNoRecordsTextVisible = false };
        try
        {
            var details = await _mobileAuthHcmClient.CreateService<ICompanyNews>().GetArticleDetails(_appUtil.SelectedClient.ClientId, articleId);
            if (details != null)
            {
                details.PublishDates ??= Article?.PublishDates;
                Article = details;
            }
            HasData = Article != null;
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
