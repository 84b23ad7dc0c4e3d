using System.Reactive.Linq;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.ServiceClients;
using DralaVan.Shared.Utilities;

namespace DralaVan.Modules.TimeCard.ViewModels
{
    /// <summary>
    /// The days of the employee's current pay period (the first period of the time card summary),
    /// as the bulk punch and bulk hours pages list them.
    /// </summary>
    internal static class BulkPayPeriodDays
    {
        public static async Task<(string DatesText, List<PayPeriod> Days)> Load(IAuthenticatedApimClient apimClient, IAppUtil appUtil)
        {
            var summary = await apimClient.CreateService<ITimeCardService>()
                .GetEmployeeTimeCardSummary(appUtil.SelectedClient.ClientId, appUtil.SelectedClient.EmployeeUid ?? 0);
            var period = summary?.Periods?.FirstOrDefault();
            var days = new List<PayPeriod>();
            if (period != null)
            {
                for (var date = period.Start.Date; date <= period.End.Date; date = date.AddDays(1))
                {
                    days.Add(new PayPeriod
                    {
                        Date = date,
                        DayString = date.ToString("dddd"),
                        DateString = date.ToString("MM/dd/yyyy"),
                        PunchHours = new System.Collections.ObjectModel.ObservableCollection<PayPeriodHours>
                        {
                            new PayPeriodHours { PunchSequenceId = 1, FormattedDate = date.ToString("MM/dd/yyyy"), IsAddOrDeletePunchAllow = true }
                        }
                    });
                }
            }
            return (period == null ? string.Empty : $"{period.Start:MMM dd} - {period.End:MMM dd, yyyy}", days);
        }

        /// <summary>Sets a picked time as the row's in (start) or out (end) time.</summary>
        public static void SetTime(PayPeriodHours hours, bool isStartDate, DateTime at)
        {
            if (isStartDate)
            {
                hours.StartDate = at;
                hours.StartHourString = at.ToString("hh:mm tt");
            }
            else
            {
                hours.EndDate = at;
                hours.EndHourString = at.ToString("hh:mm tt");
            }
        }

        /// <summary>Clears an out time that is not after its in time; true when it did.</summary>
        public static bool ClearOutBeforeIn(PayPeriodHours hours)
        {
            if (hours?.StartDate == null || hours.EndDate == null || hours.EndDate > hours.StartDate)
                return false;
            hours.EndDate = null;
            hours.EndHourString = null;
            return true;
        }
    }
}
