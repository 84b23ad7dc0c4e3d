using CommunityToolkit.Maui.Converters;
using DralaVan.Modules.TimeCard.Interfaces;
using DralaVan.Modules.TimeCard.Services;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Features;
using DralaVan.Shared.Models.TimeSheet;
using DralaVan.Shared.Repositories;
using DralaVan.Shared.Repositories.Interface;
using DralaVan.Shared.Services;
using DralaVan.Shared.Services.Interface;
using DralaVan.Shared.StateManager;
using DralaVan.Shared.Tools;
using DralaVan.Shared.Tools.Interfaces;
using DralaVan.Shared.Tools.Repositories;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Refit;
namespace DralaVan.Modules.TimeCard.Views;

[global::Microsoft.Maui.Controls.Xaml.XamlFilePathAttribute("Views/HandleMissedPunch.xaml")]
[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
public partial class HandleMissedPunch : ContentPage
{
}
