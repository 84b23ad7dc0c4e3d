using DralaVan.Modules.TimeOff.Views.DateSelector;
using DralaVan.Modules.PCApi.Models.v1;
using DralaVan.Modules.TimeOff.Utilities;
using DralaVan.Resources.AssetStrings;
using Microsoft.Maui.Controls;
using Zallaria.LifecycleManagement;
using Zallaria.CommunityToolkit;
using Microsoft.Maui;
using DralaVan.Modules.PCApi;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOffDetail : ContentPage
{
}
