/*
 * Carries the employee details needed to act on one selected time-card exception, built from a
 * whole time card or from a single day.
 */
using DralaVan.Shared.Models.ManageEmployees;
using DralaVan.Shared.Models.TimeSheet;
using Newtonsoft.Json;

namespace DralaVan.Shared.Models.TimeCard
{
    public class ExceptionInfo : EmployeeInfo
    {
        public TimeCardExceptionOccurrence SelectedException {get;set;}
        public ExceptionInfo()
        {
        }
        public ExceptionInfo(TimeCardInfo timeCardInfo) : base(timeCardInfo)
        {

        }
		    public ExceptionInfo(TimeCardDayInfo timeCardDayInfo) : base(timeCardDayInfo)
		    {

		    }
    }
}
