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
        public static async Task<(PeriodDetails Period, List<PayPeriod> Days)> Load(IAuthenticatedApimClient apimClient, IAppUtil appUtil)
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
            return (period, days);
        }
    }
}
