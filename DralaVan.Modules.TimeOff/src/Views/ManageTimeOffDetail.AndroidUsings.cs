using Android.Graphics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Authentication.Actions;
using DralaVan.Modules.TimeOff.DataSources;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.TimeOff.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageTimeOffDetail : ContentPage
    {
    }
}
