/*
 * Takes the total count from the recognitions received since the last login and passes only that
 * number to the dashboard view model; a source failure is reported under the Recognition feature.
 */
using System;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Modules.Recognition.Models;
using DralaVan.Shared.Enums;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class RecognitionsLoader : IObserver<RecognitionsSinceLastLoginType>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public RecognitionsLoader(DashboardViewModel dashboardViewModel)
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
            _dashboardViewModel.HandleError(AppFeature.Recognition, error);
        }

        public void OnNext(RecognitionsSinceLastLoginType value)
        {
            // The rest of the payload is not forwarded, so the view model sees only the count.
            _dashboardViewModel.LoadRecognitionsData(value.recognitions.TotalCount);
        }
    }
}
