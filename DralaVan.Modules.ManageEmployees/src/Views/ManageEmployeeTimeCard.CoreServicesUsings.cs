using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
using Newtonsoft.Json;
using DralaVan.Core.Services.LogService;
using DralaVan.ManageEmployees.ModuleClass;
using DralaVan.ManageEmployees.ViewModels;
using DralaVan.Modules.TimeOff.Services;
using System.Collections.Immutable;
using System.Net.Http;
using static Zallaria.Infrastructure.Enumerations;

namespace DralaVan.Modules.ManageEmployees.Views;

[XamlFilePath("Views/ManageEmployeeTimeCard.xaml")]
public partial class ManageEmployeeTimeCard : ContentView
{
}
