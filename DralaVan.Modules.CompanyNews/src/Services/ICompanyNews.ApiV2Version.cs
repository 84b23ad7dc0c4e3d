/*
 * Refit contract for the v2 mobile company-news endpoints: Refit builds the HTTP client and fills
 * clientId and articleId into the routes.
 */
using DralaVan.Shared.Models.CompanyNews;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DralaVan.Shared.Services.Contracts;
using Refit;

namespace DralaVan.Modules.CompanyNews.Services
{
    public interface ICompanyNews
    {
        /// <summary>
        /// cacheAction has no route placeholder, so Refit sends it as a query-string value.
        /// </summary>
        [Get("/api/v2/mobile/companies/{clientId}/articles")]
        Task<List<Article>> GetCompanyNewsArticlesAsync(int clientId, int cacheAction);

        [Get("/api/v2/mobile/companies/{clientId}/articles/{articleId}")]
        Task<Article> GetArticleDetails(int clientId, Guid articleId, int cacheAction);
    }
}
