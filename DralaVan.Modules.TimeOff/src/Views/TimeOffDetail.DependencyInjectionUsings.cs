using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using DralaVan.Modules.TimeOff;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Shared.DependencyInjection;
using static DralaVan.Modules.TimeOff.Main;

namespace DralaVan.Modules.TimeOff.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TimeOffDetail : ContentPage
{
}
