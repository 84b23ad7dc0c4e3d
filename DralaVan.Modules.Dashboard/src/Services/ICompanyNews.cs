/*
 * Declares a Refit GET client that returns a client's company news articles as an observable list.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Models.CompanyNews;
using Refit;
using System.Reactive;

namespace DralaVan.Modules.Dashboard.Services
{
    public interface ICompanyNews
    {
        /// <summary>
        /// cacheAction fills the action query value and is 6 when omitted.
        /// </summary>
        [Get("/mobilecompanyservice/api/v1/articles/clients/{clientId}/articlelist?action={cacheAction}")]
        IObservable<List<Article>> GetCompanyNewsArticles(int clientId, int cacheAction = 6);
    }
}
