/*
 * Refit interface for the company news REST endpoints; Refit fills each route and query
 * placeholder from the same-named parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DralaVan.Shared.Models.CompanyNews;
using Refit;

namespace DralaVan.Modules.CompanyNews.Services
{
    public interface ICompanyNews
    {
        /// <summary>
        /// Observable form of the article list call; cacheAction defaults to 6 and is sent as the
        /// action query value.
        /// </summary>
        [Get("/mobilecompanyservice/api/v1/articles/clients/{clientId}/articlelist?action={cacheAction}")]
        IObservable<List<Article>> GetCompanyNewsArticles(int clientId, int cacheAction = 6);

        [Get("/mobilecompanyservice/api/v1/articles/clients/{clientId}/articlelist?action={cacheAction}")]
        Task<List<Article>> GetCompanyNewsArticlesAsync(int clientId, int cacheAction = 6);

        /// <summary>
        /// Fetches one article, identified by its Guid, for the given client.
        /// </summary>
        [Get("/mobilecompanyservice/api/v1/articles/clients/{clientId}/articledetails/{articleId}?action={cacheAction}")]
        Task<Article> GetArticleDetails(int clientId, Guid articleId, int cacheAction = 6);
    }
}
