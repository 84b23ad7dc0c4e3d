/*
 * Receives raw HTTP responses for the engagement feed and reads each successful one into feed
 * posts for the dashboard view model. A non-success status, or a failure from the source, is
 * reported under EngageFeeds instead.
 */
using System;
using System.Net.Http;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.CompanyEngagement;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class CompanyEngagementLoader : IObserver<HttpResponseMessage>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public CompanyEngagementLoader(DashboardViewModel dashboardViewModel)
        {
            if (dashboardViewModel == null)
            {
                throw new ArgumentNullException(nameof(dashboardViewModel));
            }

            _dashboardViewModel = dashboardViewModel;
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.EngageFeeds, error);
        }

        /// <summary>
        /// Declared async void to fit the observer signature while awaiting the body read, so the
        /// view model is updated only after the body has been read.
        /// </summary>
        public async void OnNext(HttpResponseMessage feedResponse)
        {
            if (feedResponse.IsSuccessStatusCode)
            {
                FeedPosts feedPostsResponse = await ServiceHelper<FeedPosts>.ReadResponse(feedResponse);
                _dashboardViewModel.LoadCompanyEngagementData(feedPostsResponse);
            }
            else
            {
                // A non-success status carries no exception, so only the feature is passed and the
                // response body is not read.
                _dashboardViewModel.HandleError(AppFeature.EngageFeeds);
            }
        }
    }
}
