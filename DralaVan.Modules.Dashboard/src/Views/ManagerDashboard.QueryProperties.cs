using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Services.Interfaces;

namespace DralaVan.Modules.Dashboard.Views;

[QueryProperty(nameof(RefreshData), nameof(RefreshData))]
[QueryProperty(nameof(IsNavigationBack), nameof(IsNavigationBack))]
public partial class ManagerDashboard : ContentPage
{
}
