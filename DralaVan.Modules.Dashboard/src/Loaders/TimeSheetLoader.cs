/*
 * Passes each TimeSheetSummaries value from an observable source to the dashboard view model and
 * reports a source failure as a TimeSheet error; OnCompleted does nothing.
 */
using System;
using DralaVan.Shared.Enums;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.Dashboard.ViewModels;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class TimeSheetLoader : IObserver<TimeSheetSummaries>
    {
        private readonly DashboardViewModel _dashBoardViewModel;

        /// <summary>
        /// A null view model throws here, so the readonly field is set whenever the object exists.
        /// </summary>
        public TimeSheetLoader(DashboardViewModel dashBoardViewModel)
        {
            if(dashBoardViewModel == null)
            {
                throw new ArgumentNullException(nameof(dashBoardViewModel));
            }
            _dashBoardViewModel = dashBoardViewModel;
        }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
            _dashBoardViewModel.HandleError(AppFeature.TimeSheet, error);
        }

        public void OnNext(TimeSheetSummaries value)
        {
            _dashBoardViewModel.LoadTimeSheet(value);
        }
    }
}
