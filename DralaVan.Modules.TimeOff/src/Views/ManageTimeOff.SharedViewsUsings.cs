using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Extensions.Core;
using DralaVan.Shared.Models.TimeOff;
using DralaVan.Shared.Views;
using DralaVan.Shared.Parameters.Models.TimeOff;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using FFImageLoading.Maui;
using CommunityToolkit.Maui.Core.Extensions;
namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOff : ContentView
{
}
