/*
 * Declares a private, sealed nested type, AvailabilityContext, inside the partial
 * AddOrEditAvailabilityView page, a ContentPage whose XAML is compiled ahead of time because of
 * the XamlCompilation attribute. Being private, the type can be named and created only by code
 * within AddOrEditAvailabilityView, and being sealed, nothing can derive from it.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Newtonsoft.Json;
using DralaVan.Core.Modules.PopUp;
using DralaVan.Core.Modules.PopUp.Scroll;
using DralaVan.Core.Modules.PopUp.Scroll.Models;
using DralaVan.Modules.Schedule.Helpers;
using DralaVan.Modules.Schedule.Helpers.Times;
using DralaVan.Modules.Schedule.Models;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models;
using DralaVan.Shared.Models.OpenShift;
using DralaVan.Shared.Services.ApiServices;
using DralaVan.Shared.Services.Connections;
using DralaVan.Views.Shared;
using Telerik.Core;
using Telerik.Maui.Controls.Compatibility.Primitives;
using Telerik.Maui.Controls.Compatibility.Primitives.Editors;
using Telerik.Maui.Controls.Notifications;
using Timezones = DralaVan.Modules.Schedule.Constants.AvailabilityConstants.TimeZones;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AddOrEditAvailabilityView : ContentPage
{
    private sealed class AvailabilityContext
    {
    }
}
