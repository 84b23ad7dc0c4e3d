/*
 * Relays upcoming-shift data from an observable source to the dashboard view model and reports a
 * source failure under the Schedule feature.
 */
using System;
using DralaVan.Shared.Enums;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Models.Schedule;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class NextShiftsDataLoader : IObserver<NextShiftsData>
    {
        private readonly DashboardViewModel _tileViewModel;

        public NextShiftsDataLoader(DashboardViewModel tileViewModel)
        {
            _tileViewModel = tileViewModel ?? throw new ArgumentNullException("tileViewModel");
        }

        public void OnCompleted()
        {
            //no op
        }

        /// <summary>
        /// CalendarLoader also reports under Schedule, so shift and calendar failures share one
        /// error category.
        /// </summary>
        public void OnError(Exception error)
        {
            _tileViewModel.HandleError(AppFeature.Schedule, error);
        }

        public void OnNext(NextShiftsData value)
        {
            _tileViewModel.LoadNextShiftData(value);
        }
    }
}
