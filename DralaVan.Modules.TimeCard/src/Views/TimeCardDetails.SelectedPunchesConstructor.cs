/*
 * Builds the time-card details page and picks the punches of the view model's start date, in the
 * week that begins then, ordered by time. After a short delay on the main thread, the first punch
 * view shows the earliest punch and the second shows the last punch with a valid out punch.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Core.BaseClasses;
using DralaVan.Modules.TimeCard.ViewModels;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TimeCardDetails : ContentPage
{
    public TimeCardDetails()
    {
        InitializeComponent();
        on<TimeCardDetailsViewModel>(vm =>
        {
            // A null anywhere in this chain leaves week null, so nothing is selected.
            var week = vm?.Details?.Weeks?.FirstOrDefault(x => x.StartDate == vm.Details.StartDate);

            if (week == null)
                return;

            var todayPunches = week.Punches.Where(p =>
            {
                // A punch with no in date is dated by its out date, and the ordering falls back to
                // the out time the same way.
                var dt = (p.InDate ?? p.OutDate)?.Date;
                return dt == vm.Details.StartDate;
            }).OrderBy(p => p.InTime ?? p.OutTime).ToList();


            // This is -1 when no punch has a valid out punch, and a null punch counts as not
            // having one.
            var index = todayPunches.FindLastIndex(p =>
            {
                var hasOut = p?.ValidOutPunch;
                return hasOut == true;
            });

            var define =
            MainThread.InvokeOnMainThreadAsync(async () =>
            {
                try
                {
                    await Task.Delay(300);
                    if (index < 0)
                    {
                        PunchView_1.SelectedPunch = todayPunches[0];
                    }
                    else
                    {
                        // With punches A, B and C, where B is the last with a valid out punch, B
                        // goes to the second view and A, still first, goes to the first.
                        var selected = todayPunches[index];

                        todayPunches.RemoveAt(index);
                        if (todayPunches.Any())
                        {
                            PunchView_1.SelectedPunch = todayPunches[0];
                            PunchView_2.SelectedPunch = selected;
                        }
                        else
                        {
                            PunchView_1.SelectedPunch = selected;
                        }
                    }
                }
                catch (Exception e)
                {

                    // An empty punch list makes the indexing above throw, and that ends up here.
                    Console.WriteLine(e);
                }
            });
        });
       
    }
}
