#nullable disable

namespace DralaVan.Modules.Schedule.ViewModels;

/// <summary>
/// Which tab is to be selected when we enter the page
/// </summary>
public enum ManageRequestsTab
{
    /// <summary>
    /// Pending - which is your day to day processing
    /// </summary>
    Pending,
    /// <summary>
    /// All - was mainly for indexing. Use with caution
    /// </summary>
    All
}
