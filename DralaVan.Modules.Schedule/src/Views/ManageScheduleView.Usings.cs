using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Extensions;
using DralaVan.Modules.Schedule.ViewModels;
using DralaVan.Shared;
using DralaVan.Shared.Base;
using static CommunityToolkit.Mvvm.ComponentModel.ObservableObject;
using CommunityToolkit.Maui.Views;
using DralaVan.Shared.AppModeling.Models;
using DralaVan.Shared.Constants;
using Microsoft.Maui.Controls.Shapes;

namespace DralaVan.Modules.Schedule.Views;

public partial class ManageScheduleView : ContentPage
{
}
