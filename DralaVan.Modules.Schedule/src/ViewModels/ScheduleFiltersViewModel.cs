using DralaVan.Shared.Logging;

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Filters of my schedule: locations and jobs, chosen like the manager's and handed back to
/// ScheduleView as "Filters".
/// </summary>
[QueryProperty(nameof(Filters), "Filters")]
[QueryProperty(nameof(SelectedItems), "selectedItems")]
[QueryProperty(nameof(IsBackNavigation), "isBackNavigation")]
public partial class ScheduleFiltersViewModel : ManageScheduleFiltersViewModel
{
    public ScheduleFiltersViewModel(ILogger logger) : base(logger)
    {
    }
}
