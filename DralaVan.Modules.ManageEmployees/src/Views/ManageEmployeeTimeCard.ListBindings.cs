/*
 * Exposes the view model's time card and punch location data through small static accessors for
 * the time card view. Pass-through methods return each object along a path: the view model, then
 * TimeCardPayPeriodDetails, then CurrentPayPeriod or PunchLocationDetails. Tuple methods read a
 * leaf value and pair it with true, or return default (the value's default with false) when a link
 * they check is null. Setter methods write a flag or list back to the view model and do nothing
 * when the target is null. Several groups read or write the same view model members, so they share
 * that state.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
    /// <summary>
    /// Requires a non-null view model, since TimeCardPayPeriodDetails is read directly from it. The
    /// null-forgiving operator only silences the compiler, so a null TimeCardPayPeriodDetails still
    /// comes back as null.
    /// </summary>
    private static object FmtTimeCardPayPeriodDetails(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    /// <summary>
    /// Returns null rather than throwing when TimeCardPayPeriodDetails is null, but a null view
    /// model still throws because vm itself is dereferenced.
    /// </summary>
    private static object FmtCurrentPayPeriod(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Every link from the view model to CurrentPayPeriod is null-checked. A view model whose
    /// TimeCardPayPeriodDetails is null yields (null, false), while a loaded period yields its
    /// MissedPunches list with true. A period that exists but holds a null list still reports true.
    /// </summary>
    private static (List<Shared.Models.TimeCard.PunchData>, bool) IfNullHideList(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.MissedPunches, true) : default;
    }

    // ----

    private static object FmtManageEmployeeTimeCardViewModel(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Same path step as FmtTimeCardPayPeriodDetails; every numbered copy in this file returns the
    /// same object for a given view model.
    /// </summary>
    private static object FmtTimeCardPayPeriodDetails2(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod2(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Only the view model is checked here, so the collapsed flag is returned with true even when
    /// no pay period is loaded; a null view model gives (false, false).
    /// </summary>
    private static (bool, bool) IfIsMissingPunchCollapsedOrNullHideList(ManageEmployeeTimeCardViewModel? vm)
    {
        return vm is not null ? (vm.IsMissedPunchRequestListCollapsed, true) : default;
    }

    /// <summary>
    /// A null view model makes this a no-op, so the getter above keeps returning (false, false) for
    /// it.
    /// </summary>
    private static void SetMissedPunchListCollapsed(ManageEmployeeTimeCardViewModel? vm, bool collapsed)
    {
        if (vm is not null)
            vm.IsMissedPunchRequestListCollapsed = collapsed;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel2(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Returns the count with true once CurrentPayPeriod exists, for example (3, true) for three
    /// missed punches. Any null link gives (0, false), so a zero count and a missing period are
    /// told apart only by the second item.
    /// </summary>
    private static (int, bool) GetNumberOfMissedPunchesAndHideIfLabelNull(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.NumberOfMissedPunches, true) : default;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel3(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails3(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod3(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Reads HasCurrentPunchLocationData, the same flag read by IfIsHasLocationOrIDataHideChevron,
    /// so the punch location list and the chevron receive the same value.
    /// </summary>
    private static (bool, bool) IfIsHasLocationOrIDataHidePunchLocationList(ManageEmployeeTimeCardViewModel? vm)
    {
        return vm is not null ? (vm.HasCurrentPunchLocationData, true) : default;
    }

    /// <summary>
    /// Sets the "Has location data" value to determine whether or not to show the list
    /// </summary>
    private static void SetHasLocationData(ManageEmployeeTimeCardViewModel? vm, bool hasData)
    {
        // This property is also written by SetChevronHasLocationData, so whichever setter runs
        // last decides the value both getters see.
        if (vm is not null)
            vm.HasCurrentPunchLocationData = hasData;
    }

    // ---
    private static object FmtManageEmployeeTimeCardViewModel4(ManageEmployeeTimeCardViewModel vm) => vm;

    private static (bool, bool) IfIsHasLocationOrIDataHideChevron(ManageEmployeeTimeCardViewModel? vm)
    {
        return vm is not null ? (vm.HasCurrentPunchLocationData, true) : default;
    }

    /// <summary>
    ///     Sets the "Has location data" value to determine whether or not to show the list
    /// </summary>
    private static void SetChevronHasLocationData(ManageEmployeeTimeCardViewModel? vm, bool hasData)
    {
        // Performs the identical write to SetHasLocationData; a null view model makes it a no-op.
        if (vm is not null)
            vm.HasCurrentPunchLocationData = hasData;
    }

    // --
    private static object FmtManageEmployeeTimeCardViewModel5(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// A null view model yields (null, false) and no substitute command is created here. Otherwise
    /// ToggleChevron is returned, the same member read by IfCommandIsNullFallbackToEmptyAndHide10
    /// and IfCommandIsNullFallbackToEmptyAndHide15.
    /// </summary>
    private static (ICommand, bool) IfCommandIsNullFallbackToEmptyAndHide(ManageEmployeeTimeCardViewModel? vm)
        => vm is not null ? (vm.ToggleChevron, true) : default;

    private static object FmtManageEmployeeTimeCardViewModel6(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Reads the restriction text from PunchLocationDetails rather than from the pay period, so it
    /// depends on a different null chain than the exception and punch getters. A null view model or
    /// null PunchLocationDetails yields (null, false).
    /// </summary>
    private static (string, bool) IfRestrictionsNullHideLabel(ManageEmployeeTimeCardViewModel? vm)
    {
        var punchLocationDetails = vm?.PunchLocationDetails;
        return punchLocationDetails is not null
            ? (punchLocationDetails.CurrentPunchLocationRestrictionsDisplay, true)
            : default;
    }

    private static object
        FmtManageEmployeeTimeCardViewModel7(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtManageEmployeeTimeCardViewModel7b(ManageEmployeeTimeCardViewModel vm) =>
        vm.PunchLocationDetails!;

    /// <summary>
    /// Like the restriction label, this resolves through PunchLocationDetails and reports true
    /// whenever that object exists, even if its list is null.
    /// </summary>
    private static (List<PunchLocationDetail>, bool) IfListNullHidePunchLocationList(ManageEmployeeTimeCardViewModel? vm)
    {
        var punchLocationDetails = vm?.PunchLocationDetails;
        return punchLocationDetails is not null
            ? (punchLocationDetails.CurrentPayPeriodPunchLocationDetail, true)
            : default;
    }

    /// <summary>
    /// Sets the <see cref="List{PunchLocationDetail}"/> related to the Punch Locations
    /// </summary>
    private static void SetPunchLocationDetailsList(ManageEmployeeTimeCardViewModel vm,
        List<PunchLocationDetail>? punchLocationDetails)
    {
        // The null-conditional check covers both a null view model and a missing
        // PunchLocationDetails, and in either case the incoming list is discarded. A null list
        // argument is stored as is.
        if (vm?.PunchLocationDetails is not null)
            vm.PunchLocationDetails.CurrentPayPeriodPunchLocationDetail = punchLocationDetails!;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel8(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtManageEmployeeTimeCardViewModel8b(ManageEmployeeTimeCardViewModel vm) =>
        vm.PunchLocationDetails!;

    /// <summary>
    /// Checks only the view model and returns IsPunchLocationRestrictionListCollapsed with true.
    /// This flag is separate from the three other collapse flags in this file.
    /// </summary>
    private static (bool, bool) IfRestrictionCollapsedOrNullHideList(ManageEmployeeTimeCardViewModel? vm)
        => vm is not null ? (vm.IsPunchLocationRestrictionListCollapsed, true) : default;

    /// <summary>
    /// Paired with the getter above: the value written here is what that getter returns next, and a
    /// null view model drops the write.
    /// </summary>
    private static void SetIsPunchLocationRestrictionsListCollapsed(ManageEmployeeTimeCardViewModel? vm, bool collapsed)
    {
        if (vm is not null)
            vm.IsPunchLocationRestrictionListCollapsed = collapsed;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel9(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Uses the same null chain as the missed punch count, returning NumberOfCriticalExceptions
    /// with true or (0, false) when any link is null.
    /// </summary>
    private static (int, bool) GetNumberOfCriticalExceptionsAndHideIfLabelNull(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.NumberOfCriticalExceptions, true) : default;
    }

    // ---
    private static object FmtManageEmployeeTimeCardViewModel10(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails10b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod10c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Returns ToggleChevron like the other two command getters, so all three expose whatever that
    /// property holds, with (null, false) for a null view model.
    /// </summary>
    private static (ICommand, bool) IfCommandIsNullFallbackToEmptyAndHide10(ManageEmployeeTimeCardViewModel? vm)
        => vm is not null ? (vm.ToggleChevron, true) : default;

    private static object FmtManageEmployeeTimeCardViewModel11(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Reads CriticalExceptionsDisplay from the current pay period. IfExceptionsNullHideDisplay16
    /// follows the same chain but reads NonCriticalExceptionsDisplay.
    /// </summary>
    private static (string, bool) IfExceptionsNullHideDisplay(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.CriticalExceptionsDisplay, true) : default;
    }

    private static object FmtManageEmployeeTimeCardViewModel12(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails12b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod12c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Reports true whenever CurrentPayPeriod exists, whether or not CriticalExceptions itself is
    /// null or empty.
    /// </summary>
    private static (List<TimeCardExceptionOccurrence>, bool) IfListNullHideCriticalList(
        ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.CriticalExceptions, true) : default;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel13(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails13b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod13c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Needs only a non-null view model, so IsCriticalListCollapsed is returned with true even
    /// while the pay period is still null.
    /// </summary>
    private static (bool, bool) IfCollapsedIsNullHideList(ManageEmployeeTimeCardViewModel? vm)
        => vm is not null ? (vm.IsCriticalListCollapsed, true) : default;

    /// <summary>
    /// Changes only IsCriticalListCollapsed; a null view model drops the write.
    /// </summary>
    private static void SetIsCriticalListCollapsed(ManageEmployeeTimeCardViewModel? vm, bool collapsed)
    {
        if (vm is not null)
            vm.IsCriticalListCollapsed = collapsed;
    }

    // -----

    private static object FmtManageEmployeeTimeCardViewModel14(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Returns the same result as GetNumberOfCriticalExceptionsAndHideIfLabelNull for any given
    /// view model.
    /// </summary>
    private static (int, bool) GetNumberOfCriticalExceptionsAndHideIfLabelNull14(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.NumberOfCriticalExceptions, true) : default;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel14b(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails14c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod14d(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Reads NumberOfNonCriticalExceptions from the current pay period. For example, two
    /// non-critical exceptions give (2, true), and a missing period gives (0, false).
    /// </summary>
    private static (int, bool) GetNumberOfNonCriticalExceptionsAndHideIfLabelNull(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.NumberOfNonCriticalExceptions, true) : default;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel15(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails15b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod15c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Third getter for ToggleChevron, with the same null handling: (null, false) for a null view
    /// model.
    /// </summary>
    private static (ICommand, bool) IfCommandIsNullFallbackToEmptyAndHide15(ManageEmployeeTimeCardViewModel? vm)
        => vm is not null ? (vm.ToggleChevron, true) : default;


    private static object FmtManageEmployeeTimeCardViewModel16(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Mirrors IfExceptionsNullHideDisplay but reads the non-critical text, under the same null
    /// chain.
    /// </summary>
    private static (string, bool) IfExceptionsNullHideDisplay16(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.NonCriticalExceptionsDisplay, true) : default;
    }

    private static object FmtManageEmployeeTimeCardViewModel17(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails17b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod17c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Reports true once CurrentPayPeriod exists, even if NonCriticalExceptions is null.
    /// </summary>
    private static (List<TimeCardExceptionOccurrence>, bool) IfListNullHideNonCriticalList(
        ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.NonCriticalExceptions, true) : default;
    }

    // ---
    private static object FmtManageEmployeeTimeCardViewModel18(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails18b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod18c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;

    /// <summary>
    /// Reads IsNonCriticalListCollapsed, which is kept apart from IsCriticalListCollapsed so each
    /// list holds its own collapsed state.
    /// </summary>
    private static (bool, bool) IfCollapsedIsNullHideList18(ManageEmployeeTimeCardViewModel? vm)
        => vm is not null ? (vm.IsNonCriticalListCollapsed, true) : default;

    /// <summary>
    /// Writes only IsNonCriticalListCollapsed and leaves the critical list's flag unaffected.
    /// </summary>
    private static void SetIsNonCriticalListCollapsed(ManageEmployeeTimeCardViewModel? vm, bool collapsed)
    {
        if (vm is not null)
            vm.IsNonCriticalListCollapsed = collapsed;
    }

    // -----

    private static object FmtManageEmployeeTimeCardViewModel19(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Gives the same result as GetNumberOfNonCriticalExceptionsAndHideIfLabelNull for any given
    /// view model.
    /// </summary>
    private static (int, bool) GetNumberOfNonCriticalExceptionsAndHideIfLabelNull19(
        ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.NumberOfNonCriticalExceptions, true) : default;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel20(ManageEmployeeTimeCardViewModel vm) => vm;

    private static object FmtTimeCardPayPeriodDetails20b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;

    private static object FmtCurrentPayPeriod20c(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails?.CurrentPayPeriod!;


    /// <summary>
    /// The name mentions collapsing, but the value returned is the pay period's HasAnyHours flag
    /// with true. It returns (false, false) when the view model, its details or the current period
    /// is null.
    /// </summary>
    private static (bool, bool) IfIsMissingPunchCollapsedOrNullHideList20(ManageEmployeeTimeCardViewModel? vm)
    {
        var currentPayPeriod = vm?.TimeCardPayPeriodDetails?.CurrentPayPeriod;
        return currentPayPeriod is not null ? (currentPayPeriod.HasAnyHours, true) : default;
    }

    // ---

    private static object FmtManageEmployeeTimeCardViewModel21(ManageEmployeeTimeCardViewModel vm) => vm;

    /// <summary>
    /// Like the other details accessors, this throws on a null view model and returns a null
    /// TimeCardPayPeriodDetails unchanged.
    /// </summary>
    private static object FmtTimeCardPayPeriodDetails21b(ManageEmployeeTimeCardViewModel vm)
        => vm.TimeCardPayPeriodDetails!;
}
