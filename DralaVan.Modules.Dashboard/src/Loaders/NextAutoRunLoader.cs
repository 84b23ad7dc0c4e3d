/*
 * Hands each list of NextAutoRun entries from an observable source to the dashboard view model,
 * and reports a source failure under the AutoRun feature; OnCompleted is empty.
 */
using System;
using System.Collections.Generic;
using DralaVan.Shared.Models.AutoRun;
using DralaVan.Shared.Enums;
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class NextAutoRunLoader : IObserver<List<NextAutoRun>>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public NextAutoRunLoader(DashboardViewModel dashboardViewModel)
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
            _dashboardViewModel.HandleError(AppFeature.AutoRun, error);
        }

        /// <summary>
        /// The whole list, including an empty one, is passed on as received; no entry is picked out
        /// here.
        /// </summary>
        public void OnNext(List<NextAutoRun> value)
        {
            _dashboardViewModel.LoadNextAutoRunData(value);
        }
    }
}
