/*
 * Supplies static accessors that read values from a ManageEmployeeTimeCardViewModel. These cover
 * hours flags, rolled-up earning codes, total hours, pay items and pay-item totals from the
 * current pay period, plus permission flags and commands held directly on the view model. Each
 * getter walks a path and returns a pair: the value, and a flag that is true only when every step
 * of the path was present. A missing link gives the type's default with false. Handler methods
 * return the objects along each path one step at a time (view model, pay period details, current
 * period), and setters exist only for four boolean flags on the view model, so pay-period values
 * and commands are read-only here.
 */
using DralaVan.Shared.Models.TimeCard;

namespace DralaVan.Modules.ManageEmployees.Views
{
    public partial class ManageEmployeeTimeCard : Microsoft.Maui.Controls.ContentView
    {
        /// <summary>
        /// Returns the current pay period with no null checks, so both the view model and its
        /// TimeCardPayPeriodDetails must be non-null or this throws; unlike the other paths it has
        /// no matching getter.
        /// </summary>
        private static object CurrentPayPeriodHandler0(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        /// <summary>
        /// Walks view model, then details, then current period using nested property patterns; a
        /// null at any step falls to default, which for this tuple is (false, false). Example:
        /// details present but CurrentPayPeriod null gives (false, false), while a period whose
        /// HasAnyHours is false gives (false, true), so only the second flag tells a missing period
        /// from one with no hours.
        /// </summary>
        private static (bool, bool) GetHasAnyHours1(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.HasAnyHours, true) : default : default; }
        /// <summary>
        /// First step of the HasAnyHours path, the view model itself; unlike the next two steps it
        /// cannot throw.
        /// </summary>
        private static object HasAnyHours1ViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Second step; dereferences tv without a check, so callers must not pass null here even
        /// though the getter accepts it.
        /// </summary>
        private static object HasAnyHours1DetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        /// <summary>
        /// Third step; needs both tv and its details to be non-null, otherwise it throws instead of
        /// returning a default as the getter does.
        /// </summary>
        private static object HasAnyHours1PeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        /// <summary>
        /// Same three-step walk as the hours getter but yields the earning list; a missing link
        /// returns (null, false), whereas a present period whose list is null returns (null, true).
        /// </summary>
        private static (System.Collections.Generic.List<DralaVan.Shared.Models.TimeCard.HourEarning>?, bool) GetRolledUpEarningCodes(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.RolledUpEarningCodes, true) : default : default; }
        private static object RolledUpEarningCodesViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static object RolledUpEarningCodesDetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        private static object RolledUpEarningCodesPeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        /// <summary>
        /// Body is identical to GetHasAnyHours1, as are copies 3 and 4 with their handlers; each
        /// copy serves its own use of the value, so a change to this path must be made in all four
        /// to keep them consistent.
        /// </summary>
        private static (bool, bool) GetHasAnyHours2(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.HasAnyHours, true) : default : default; }
        private static object HasAnyHours2ViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static object HasAnyHours2DetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        private static object HasAnyHours2PeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        private static (bool, bool) GetHasAnyHours3(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.HasAnyHours, true) : default : default; }
        private static object HasAnyHours3ViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static object HasAnyHours3DetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        private static object HasAnyHours3PeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        private static (bool, bool) GetHasAnyHours4(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.HasAnyHours, true) : default : default; }
        private static object HasAnyHours4ViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static object HasAnyHours4DetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        private static object HasAnyHours4PeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        /// <summary>
        /// Returns the period's preformatted total-hours text exactly as stored; no formatting or
        /// rounding happens here, and a missing link yields (null, false).
        /// </summary>
        private static (string?, bool) GetFormattedTotalHours(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.FormattedTotalHours, true) : default : default; }
        private static object FormattedTotalHoursViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static object FormattedTotalHoursDetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        private static object FormattedTotalHoursPeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        /// <summary>
        /// Only one step, so the sole failure case is a null view model, which gives (false,
        /// false).
        /// </summary>
        private static (bool, bool) GetCanViewPayItemsCurrent1(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CanViewPayItemsCurrent, true) : default; }
        /// <summary>
        /// Writes the flag back onto the view model; the pattern test turns a null target into a
        /// silent no-op rather than an exception. Copies 2 through 7 repeat this getter, setter and
        /// handler trio unchanged, so edits to the flag's path apply to all seven.
        /// </summary>
        private static void SetCanViewPayItemsCurrent1(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.CanViewPayItemsCurrent = v; }
        /// <summary>
        /// Single-step path, so the view model is the only object to return; no details or period
        /// step exists for this flag.
        /// </summary>
        private static object CanViewPayItemsCurrent1Handler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static (bool, bool) GetCanViewPayItemsCurrent2(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CanViewPayItemsCurrent, true) : default; }
        private static void SetCanViewPayItemsCurrent2(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.CanViewPayItemsCurrent = v; }
        private static object CanViewPayItemsCurrent2Handler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Pay items list from the current period with the same null rules as the earning-codes
        /// getter; with no setter, the list reference cannot be replaced through these helpers,
        /// only read.
        /// </summary>
        private static (System.Collections.Generic.List<DralaVan.Shared.Models.TimeCard.OtherPayEarning>?, bool) GetPayItemsList(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.PayItemsList, true) : default : default; }
        private static object PayItemsListViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static object PayItemsListDetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        /// <summary>
        /// Like the other period handlers, requires non-null view model and details.
        /// </summary>
        private static object PayItemsListPeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        private static (bool, bool) GetCanViewPayItemsCurrent3(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CanViewPayItemsCurrent, true) : default; }
        private static void SetCanViewPayItemsCurrent3(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.CanViewPayItemsCurrent = v; }
        private static object CanViewPayItemsCurrent3Handler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static (bool, bool) GetCanViewPayItemsCurrent4(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CanViewPayItemsCurrent, true) : default; }
        private static void SetCanViewPayItemsCurrent4(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.CanViewPayItemsCurrent = v; }
        private static object CanViewPayItemsCurrent4Handler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static (bool, bool) GetCanViewPayItemsCurrent5(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CanViewPayItemsCurrent, true) : default; }
        private static void SetCanViewPayItemsCurrent5(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.CanViewPayItemsCurrent = v; }
        private static object CanViewPayItemsCurrent5Handler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static (bool, bool) GetCanViewPayItemsCurrent6(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CanViewPayItemsCurrent, true) : default; }
        private static void SetCanViewPayItemsCurrent6(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.CanViewPayItemsCurrent = v; }
        private static object CanViewPayItemsCurrent6Handler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Preformatted pay-item total text from the current period; a null view model, details or
        /// period yields (null, false).
        /// </summary>
        private static (string?, bool) GetFormattedTotalPayItems(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv?.TimeCardPayPeriodDetails is {} details ? details.CurrentPayPeriod is {} period ? (period.FormattedTotalPayItems, true) : default : default; }
        private static object FormattedTotalPayItemsViewModelHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        private static object FormattedTotalPayItemsDetailsHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails;
        private static object FormattedTotalPayItemsPeriodHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv.TimeCardPayPeriodDetails.CurrentPayPeriod;
        private static (bool, bool) GetCanViewPayItemsCurrent7(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CanViewPayItemsCurrent, true) : default; }
        private static void SetCanViewPayItemsCurrent7(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.CanViewPayItemsCurrent = v; }
        private static object CanViewPayItemsCurrent7Handler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Exposes the command as the toolkit's IAsyncRelayCommand with an optional object
        /// parameter, so it can receive a parameter and its execution can be awaited; a null view
        /// model gives (null, false), and no setter exists.
        /// </summary>
        private static (CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<object?>?, bool) GetViewTimeCardCommand(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.ViewTimeCardCommand, true) : default; }
        private static object ViewTimeCardCommandHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Typed as a plain ICommand, unlike the asynchronous commands for viewing the time card
        /// and adding pay items, so only the basic Execute and CanExecute members are available
        /// through this accessor.
        /// </summary>
        private static (System.Windows.Input.ICommand?, bool) GetCreateBulkPunchCommand(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.CreateBulkPunchCommand, true) : default; }
        private static object CreateBulkPunchCommandHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Flag read from the view model itself, not the pay period, so it resolves even when no
        /// pay period is loaded.
        /// </summary>
        private static (bool, bool) GetHasCreateBulkPunch(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.HasCreateBulkPunch, true) : default; }
        /// <summary>
        /// Write-back for the bulk punch flag; ignores a null target, matching the other setters.
        /// </summary>
        private static void SetHasCreateBulkPunch(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.HasCreateBulkPunch = v; }
        private static object HasCreateBulkPunchHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Plain ICommand for adding hours; read-only through this accessor, returning (null,
        /// false) when the view model is null.
        /// </summary>
        private static (System.Windows.Input.ICommand?, bool) GetAddHoursCommand(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.AddHoursCommand, true) : default; }
        private static object AddHoursCommandHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Like the bulk punch flag, this depends only on the view model, so a missing pay period
        /// has no effect on it.
        /// </summary>
        private static (bool, bool) GetHasAddHours(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.HasAddHours, true) : default; }
        private static void SetHasAddHours(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.HasAddHours = v; }
        private static object HasAddHoursHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Same asynchronous command type as ViewTimeCardCommand, accepting an optional object
        /// parameter.
        /// </summary>
        private static (CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<object?>?, bool) GetAddPayItemCommand(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.AddPayItemCommand, true) : default; }
        private static object AddPayItemCommandHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
        /// <summary>
        /// Flag for adding pay items, kept on the view model; (false, false) only when the view
        /// model is null.
        /// </summary>
        private static (bool, bool) GetHasAddPayItem(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel? tv) { return tv is {} viewModel ? (viewModel.HasAddPayItem, true) : default; }
        /// <summary>
        /// Last of the four writable flags; a null target leaves nothing changed.
        /// </summary>
        private static void SetHasAddPayItem(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv, bool v) { if (tv is {} viewModel) viewModel.HasAddPayItem = v; }
        /// <summary>
        /// Single-step handler, returning the view model that holds HasAddPayItem.
        /// </summary>
        private static object HasAddPayItemHandler(global::DralaVan.Modules.ManageEmployees.ViewModels.ManageEmployeeTimeCardViewModel tv) => tv;
    }
}
