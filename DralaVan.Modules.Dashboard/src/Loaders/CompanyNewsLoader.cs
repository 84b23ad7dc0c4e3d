/*
 * Passes each list of news articles from its observable source to the dashboard view model, and
 * reports a source failure as a CompanyNews error; completion does nothing.
 */
using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.CompanyNews;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class CompanyNewsLoader : IObserver<List<Article>>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public CompanyNewsLoader(DashboardViewModel dashboardViewModel)
        {
            _dashboardViewModel = dashboardViewModel ?? throw new ArgumentNullException("dashboardViewModel");
        }

        public void OnCompleted()
        {
            //no op
        }

        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.CompanyNews, error);
        }

        /// <summary>
        /// The list is handed over as received, with no filtering or null check here.
        /// </summary>
        public void OnNext(List<Article> value)
        {
            _dashboardViewModel.LoadCompanyNewsArticles(value);
        }
    }
}
