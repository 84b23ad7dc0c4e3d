using DralaVan.Utilities;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Layouts;

using FFImageLoading;
using FFImageLoading.Maui;
using DralaVan.Modules.Assets.Converters;
using DralaVan.Modules.MyProfile.Resources;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Shared.Models;
using DralaVan.Shared.Views;

namespace DralaVan.Modules.MyProfile.Views;

public partial class ImmunizationRecords : ContentPage
{
}
