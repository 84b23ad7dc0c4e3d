#pragma warning disable

using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Modules.TimeOff.ViewModels.NewRequest;
using DralaVan.Shared.Analytics;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Interfaces;
using DralaVan.Shared.Interfaces.Services;
using DralaVan.Shared.Models.Others;
using DralaVan.Shared.Navigation;
using DralaVan.Shared.Resources;
using DralaVan.Shared.Resources.Localizations;
using DralaVan.Shared.Resources.Styles;
using DralaVan.Shared.UIServices;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOff : ContentPage
{
}
