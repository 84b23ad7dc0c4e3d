using CommunityToolkit.Maui.Core.Platform;
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using DralaVan.Shared;
using DralaVan.Modules.TimeSheet.Models;
using DralaVan.Modules.TimeSheet.Services;
using DralaVan.Modules.TimeSheet.ViewModels;
using System.Net.Http;
using Color = Microsoft.Maui.Graphics.Color;
using Rectangle = Microsoft.Maui.Graphics.Rect;
using Size = Microsoft.Maui.Graphics.Size;
#if ANDROID
using Android.InputMethodServices;
#endif
#if IOS
using UIKit;
#endif

namespace DralaVan.Modules.TimeSheet.Views;

public partial class TimeSheetSummary : ContentPage {
    private sealed partial class BreakEditPayload
    {
        public BreakEditPayload()
        {
        }
    }
}
