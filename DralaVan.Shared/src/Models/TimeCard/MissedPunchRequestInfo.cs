/*
 * Employee context for a missed-punch request: the selected punch plus an observable list of
 * punches to display, built from a whole time card or from a single day.
 */
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeSheet;
using System.Collections.ObjectModel;

namespace DralaVan.Shared.Models.TimeCard
{
    public class MissedPunchRequestInfo : EmployeeInfo
    {
        public PunchData SelectedPunch {get;set;}
        public ObservableCollection<PunchTimes> DisplayPunches {get;set;}
        public MissedPunchRequestInfo()
        {
        }

        public MissedPunchRequestInfo(TimeCardInfo timeCardInfo) : base(timeCardInfo)
        {

        }

        public MissedPunchRequestInfo(TimeCardDayInfo timeCardDayInfo) : base(timeCardDayInfo)
        {

        }


    }
}
