using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using DralaVan.Lib;
using DralaVan.Modules.TimeSheet.ViewModels;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Models.TimeSheet;
using Refit;
using PopupResult = DralaVan.Modules.Timesheet.CustomRendering.Dialogs.PopupResult;

namespace DralaVan.Modules.TimeSheet.Views
{
    public partial class PayPeriodTimeSheet
    {
    }
}
