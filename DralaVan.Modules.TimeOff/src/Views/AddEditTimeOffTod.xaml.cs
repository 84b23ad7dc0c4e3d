/*
 * Builds the time-off request page in new or edit mode. Passing prefilled request days switches
 * the benefits label key and fills the view model from those days. When no days are given, only
 * the validations and the request origin are set. SetView runs before the view model check, and
 * the prefill only applies if the BindingContext is an AddEditTimeOffTodViewModel by then.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Resources.Strings;
using DralaVan.Shared.Models.TimeOff;
using ZallariaHCMMobile.ViewConfigurator;

namespace DralaVan.Modules.TimeOff.Views;

public partial class AddEditTimeOffTod : ContentPage
{
    /// <summary>
    /// Chains to the main constructor as a new Pending request with no prefill.
    /// </summary>
    public AddEditTimeOffTod()
        : this(TimeOffListType.Pending, null)
    {
    }

    public AddEditTimeOffTod(TimeOffListType requestOrigin = TimeOffListType.Pending, List<TimeOffRequestDetail>? prefilDays = null)
    {
        InitializeComponent();
        if (prefilDays == null)
        {
            BenefitsLabel.FilterKey = "timeOffBenefitsLabel";
        }
        else
        {
            BenefitsLabel.FilterKey = "timeOffEditBenefitsLabel";
        }
        // Runs before the BindingContext check, so any view model it attaches is the one the
        // prefill below reaches.
        GlobalSettings.AddEditTimeOffRequestConfiguration.SetView(this);

        if (BindingContext is AddEditTimeOffTodViewModel vm)
        {
            vm.UpdateValidations();
            vm.TimeOffOrigin = requestOrigin;

            if (prefilDays != null)
            {
                vm.Title = Strings.Time_Off;
                vm.IsMultiDay = true;
                // The dates and day texts come from the earliest and latest DateOff, whatever
                // order the list arrives in.
                vm.FromDate = prefilDays.OrderBy(p => p.DateOff).FirstOrDefault()?.DateOffUtc.GetLocalDateDisplay();
                vm.ToDate = prefilDays.OrderBy(p => p.DateOff).LastOrDefault()?.DateOffUtc.GetLocalDateDisplay();
                vm.FromDayText = prefilDays.OrderBy(p => p.DateOff).FirstOrDefault()?.DayText;
                vm.ToDayText = prefilDays.OrderBy(p => p.DateOff).LastOrDefault()?.DayText;
                vm.Benefits = prefilDays.Select(p => p.Benefit).Distinct().ToList();
                vm.SelectedBenefit = vm.Benefits.FirstOrDefault();
                // Hours are summed before truncation, so days of 7.5 and 8 hours give TotalHours
                // 15, while NewBalance subtracts the full 15.5.
                vm.TotalHours = (int)prefilDays.Sum(p => p.Hours);
                // Replaces the distinct-list pick with the first day's benefit in list order;
                // First() needs at least one day.
                vm.SelectedBenefit = prefilDays.First().Benefit;
                vm.AvailableBalance = prefilDays.First().AvailableAccrualBalance;
                vm.NewBalance = vm.AvailableBalance - prefilDays.Sum(p => p.Hours);
                vm.EmployeeNote = prefilDays.First().Note;
                vm.TimeOffDays = new List<TodTimeOffRequestDay>();
                foreach (var day in prefilDays)
                {
                    // Each day's hours are truncated on their own, so 7.5 becomes 7.
                    vm.TimeOffDays.Add(new TodTimeOffRequestDay()
                    {
                        Benefit = day.Benefit,
                        DateEntry = day.DateOffUtc,
                        Hours = (int)day.Hours,
                        Note = day.Note
                    });
                }
                // Makes the submit command check its can-execute state again now that the fields
                // are filled.
                vm.SubmitTimeOffRequestCommand.NotifyCanExecuteChanged();
            }
        }
    }
}
