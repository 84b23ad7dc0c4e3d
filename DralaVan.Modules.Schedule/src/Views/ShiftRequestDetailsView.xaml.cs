using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Models;
using DralaVan.Modules.Schedule.ViewModels;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftRequestDetailsView : ContentPage
{
}
