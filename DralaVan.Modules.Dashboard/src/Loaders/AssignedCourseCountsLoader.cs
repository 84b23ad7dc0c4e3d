using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.LearningManagmentSystem;

namespace DralaVan.Modules.Dashboard.Loaders
{
    /// <summary>
    /// Hands the assigned course counts to LoadAssignedCourseCounts; stream errors are reported under the Learning tile.
    /// </summary>
    public class AssignedCourseCountsLoader : IObserver<AssignedCourseCounts>
    {
        private readonly DashboardViewModel _dashboardViewModel;

        public AssignedCourseCountsLoader(DashboardViewModel dashboardViewModel)
        {
            if (dashboardViewModel == null)
            {
                throw new ArgumentNullException(nameof(dashboardViewModel));
            }

            _dashboardViewModel = dashboardViewModel;
        }

        public void OnCompleted()
        {
            //no op
        }

        public void OnError(Exception error)
        {
            _dashboardViewModel.HandleError(AppFeature.LMS, error);
        }

        public void OnNext(AssignedCourseCounts value)
        {
            _dashboardViewModel.LoadAssignedCourseCounts(value);
        }
    }
}
