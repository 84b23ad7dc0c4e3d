/*
 * Builds and refreshes the earnings ring chart and its legend for an employee time card, using the
 * view model's compiled earnings. Segments live in two places: the legend's BindingContext list,
 * which holds start and end angles and is fed to EarningsCircle, and WorkedGraphSegmentHours,
 * which the change handler walks to update labels and percentage values.
 * InitializeWorkedGraphSegments builds the segments once, UpdateWorkedGraphSegment recomputes
 * angles and redraws, and UpdateHoursOnEarningsChanged reacts to edits of hours or dollars. Both
 * the init and update methods expect GraphicLegend.BindingContext to already be a
 * List<EarningsCircleSegment>. Colors come from ColorUtils, and UpdateLegend hands a color back
 * when its segment's count drops to zero.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Modules.TimeOff.Views;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Resources.Languages.TimeCard;
using DralaVan.Shared.Resources.Styles.Colors;
using DralaVan.Shared.Utils;
using TimeOffLangResources = DralaVan.Shared.Resources.Languages.TimeOff.ResourceManager;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard
{
    private void UpdateHoursOnEarningsChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Other property changes are ignored, so that only Hours and Dollars edits trigger a
        // recalculation.
        if (BindingContext is not TimeCardViewModel vm
            || e.PropertyName is not nameof(EditableHourEarning.Hours) and not nameof(EditableHourEarning.Dollars)
            || sender is not EditableHourEarning modifiedHourEarning)
            return;

        // Dollars count at a thousandth of an hour, so 6 hours plus 2000 dollars gives a total of
        // 8.
        var totalHoursToDisplayInGraph = vm.CompiledEarnings.Sum(x => (x.Hours ?? 0M) + ((x.Dollars ?? 0M) * 0.001M));

        WorkedGraphSegmentHours.ForEach(workedGraphSegment =>
        {
            // First throws if a segment's description has no matching compiled earning, so every
            // segment needs a matching earning.
            var currentHourEarning = vm.CompiledEarnings.First(x =>
                x.EarningCodeDescription == workedGraphSegment.EarningCodeDescription);
            var currenthours = (currentHourEarning.Hours ?? 0M) + ((currentHourEarning.Dollars ?? 0M) * 0.001M);
            // If every earning is zero, the total is zero and each segment gets a zero share.
            var percentage = totalHoursToDisplayInGraph == 0M ? 0M : currenthours / totalHoursToDisplayInGraph;
            workedGraphSegment.TotalString = currenthours > 0
                ? currenthours.ToMixedHoursMinutesString()
                : string.Empty;
            // Value holds the share as a percent: with 6 and 2 out of 8, the segments get 75 and
            // 25.
            workedGraphSegment.Segment.Value = (double)percentage * 100.0;
        });
    }

    public void SetupWorkedGraph() =>
        ColorUtils.SetGraphColorScheme(ColorScheme.GraphColors);

    private void InitializeWorkedGraphSegments()
    {
        var vm = (BindingContext as TimeCardViewModel)!;
        // Angles here are based on TotalInCurrencyDecimal, not on the hours-plus-dollars sum used
        // by the change handler.
        var totalHours = vm.CompiledEarnings.Sum(x => x.TotalInCurrencyDecimal);
        var previousEndPoint = 0.0;

        vm.CompiledEarnings.ForEach(hourEarning =>
        {
            var currentTotalhours = hourEarning.TotalInCurrencyDecimal;
            // A zero total gives a zero share.
            var percentage = totalHours == 0M ? 0M : currentTotalhours / totalHours;

            // Angles build on each other: totals of 30 and 10 give 0 to 270 and then 270 to 360
            // degrees.
            var newSegment = new EarningsCircleSegment
            {
                StartAngle = previousEndPoint,
                EndAngle = previousEndPoint + (360.0 * (double)percentage),
                Color = ColorUtils.GetNextColor(hourEarning.EarningCodeDescription!)!,
                EarningCodeDescription = hourEarning.EarningCodeDescription!,
                Value = 1.0,
                TotalString = currentTotalhours > 0
                    ? currentTotalhours.ToMixedHoursMinutesString()
                    : string.Empty
            };

            // The running end point must move forward after each segment, so the next segment
            // starts where this one ends.
            previousEndPoint += 360.0 * (double)percentage;
            (GraphicLegend.BindingContext as List<EarningsCircleSegment>)!.Add(newSegment);
            WorkedGraphSegmentHours.Add(newSegment);
        });

        if (GraphicLegend.BindingContext is List<EarningsCircleSegment> segments)
            EarningsCircle.Iterate(segments);
    }

    private void UpdateWorkedGraphSegment()
    {
        // The list is rebuilt from scratch so it follows the current order of the compiled
        // earnings.
        WorkedGraphSegmentHours.Clear();

        var vm = (BindingContext as TimeCardViewModel)!;
        var totalHours = vm.CompiledEarnings.Sum(x => x.TotalInCurrencyDecimal);

        var workedGraphSegment = (GraphicLegend.BindingContext as List<EarningsCircleSegment>)!;

        var start = 0.0;

        vm.CompiledEarnings.ForEach(earning =>
        {
            // An earning with no legend entry gets a new one with the next color; its angles are
            // set just below.
            if (workedGraphSegment.All(segment => segment.EarningCodeDescription != earning.EarningCodeDescription))
            {
                var newSegment = new EarningsCircleSegment
                {
                    EarningCodeDescription = earning.EarningCodeDescription!,
                    Color = ColorUtils.GetNextColor(earning.EarningCodeDescription!)!
                };
                (GraphicLegend.BindingContext as List<EarningsCircleSegment>)?.Add(newSegment);
            }

            // When descriptions repeat, the first matching earning's total is used each time.
            var currentHourEarning = vm.CompiledEarnings.First(x =>
                x.EarningCodeDescription == earning.EarningCodeDescription);
            var currentTotalhours = currentHourEarning.TotalInCurrencyDecimal;
            var percentage = totalHours == 0M ? 0M : currentTotalhours / totalHours;

            var segment = (GraphicLegend.BindingContext as List<EarningsCircleSegment>)!
                .First(s => s.EarningCodeDescription == earning.EarningCodeDescription);

            segment.StartAngle = start;
            segment.EndAngle = start + (360.0 * (double)percentage);
            segment.TotalString = currentTotalhours > 0
                ? currentTotalhours.ToMixedHoursMinutesString()
                : string.Empty;
            start += 360.0 * (double)percentage;

            WorkedGraphSegmentHours.Add(segment);
        });

        // Reset runs before Iterate so the circle is drawn only from the new angles.
        EarningsCircle.Reset();
        // Only legend entries whose StartAngle passes HasAValue are passed to the circle.
        var data = (GraphicLegend.BindingContext as List<EarningsCircleSegment>)!
            .Where(w => w.StartAngle!.HasAValue());

        EarningsCircle.Iterate(data);
    }

    /// <summary>
    /// Keeps a per-code count in Value: a new code starts at 1 whatever countChange is, and later
    /// calls add countChange.
    /// </summary>
    private void UpdateLegend(string earningCode, int countChange = 1)
    {
        if (BindingContext is not TimeCardViewModel vm) return;

        var segment = vm.WorkedGraphSegments.FirstOrDefault(x => x.EarningCodeDescription.Equals(earningCode));
        if (segment is null)
        {
            vm.WorkedGraphSegments.Add(new EarningsCircleSegment
            {
                Value = 1.0,
                Color = ColorUtils.GetNextColor(earningCode),
                EarningCodeDescription = earningCode,
                TotalString = countChange > 0 ? 1.ToMixedHoursMinutesString() : 0.ToMixedHoursMinutesString()
            });
            return;
        }

        segment.Value = segment.Value.AddOrSubtract(countChange);

        // At zero or below, the color goes back to ColorUtils so another code can use it, and the
        // entry is removed.
        if (segment.Value.LessOrEqualZero())
        {
            var color = segment.Color;
            ColorUtils.AddToAvailableColors(color);
            vm.WorkedGraphSegments.Remove(segment);
        }
    }

    private void SetEarningsLegend()
    {
        // The hard cast throws if BindingContext is not a TimeCardViewModel, and entries are added
        // without checking for existing ones.
        var vm = (TimeCardViewModel)BindingContext;
        vm.CompiledEarnings.ForEach(earning =>
        {
            vm.WorkedGraphSegments.Add(new EarningsCircleSegment
            {
                Value = 1.0,
                Color = ColorUtils.GetNextColor(earning.EarningCodeDescription!),
                EarningCodeDescription = earning.EarningCodeDescription!,
                TotalString = earning.Hours.ToMixedHoursMinutesString()
            });
        });
    }

    private static (string, bool) GetTitleAndVisibilityForTimeOffRecord(TimeOffRecord timeOffRecord)
    {
        // Returns two lines, one for paid time and one for unpaid time; "-:--" is shown when
        // ToTimeString gives null.
        var title =
            $"{TimeOffLangResources.ShiftType_Paid}: {timeOffRecord.PaidDuration.ToTimeString() ?? "-:--"}\n" +
            $"{TimeOffLangResources.ShiftType_Unpaid}: {timeOffRecord.UnpaidDuration.ToTimeString() ?? "-:--"}";
        // The title is shown only when the record has a nonzero duration.
        var titleVisible = timeOffRecord.Duration != TimeSpan.Zero;
        return (title, titleVisible);
    }
}
#region BINDING_COLLECTION_DEFINITION
public partial class ManageEmployeeTimeCard : ContentView
{
    /// <summary>
    /// Gets the collection of available hour earnings for the employee.
    /// </summary>
    public ObservableCollection<HourEarning> HourEarnings { get; } = [];
}
#endregion
