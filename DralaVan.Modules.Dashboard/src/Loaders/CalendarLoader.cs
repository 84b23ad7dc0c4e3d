/*
 * Forwards each calendar-event list pushed by an observable source into the dashboard view model,
 * and sends a source failure to that view model's error handling under the Schedule feature.
 */
using System;
using System.Collections.Generic;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.Dashboard.Loaders
{
    public class CalendarLoader : IObserver<List<UserCalendarEventModel>>
    {
        private readonly DashboardViewModel _tileViewModel;

        public CalendarLoader(DashboardViewModel tileViewModel)
        {
            // A null view model is rejected here, so later callbacks can use the readonly field
            // without a check.
            _tileViewModel = tileViewModel ?? throw new ArgumentNullException("tileViewModel");
        }

        public void OnCompleted()
        {
            //no op
        }

        public void OnError(Exception error)
        {
            _tileViewModel.HandleError(AppFeature.Schedule, error);
        }

        public void OnNext(List<UserCalendarEventModel> value)
        {
            _tileViewModel.LoadCalendar(value);
        }
    }
}
