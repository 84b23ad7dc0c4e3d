using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Core.Helpers;
using DralaVan.Core.Managers;
using DralaVan.Modules.TimeSheet.Messages;
using DralaVan.Modules.TimeSheetModels.Models.TimeCardData;
using DralaVan.Shared.ApiClients.TimeTracking.Models;
using DralaVan.Shared.Extensions;
using DralaVan.Core.Pages;
using DralaVan.Core.Services;
using DralaVan.Modules.TimeSheet.Services;


namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetSummary : ContentPage
{
}
