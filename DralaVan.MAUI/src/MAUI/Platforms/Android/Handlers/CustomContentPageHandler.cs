using Microsoft.Maui.Handlers;

namespace DralaVan.MAUI.Handlers
{
    /// <summary>
    /// The handler MauiProgram gives every ContentPage on Android (Android layer: built only for
    /// net10.0-android).
    /// </summary>
    public class CustomContentPageHandler : PageHandler
    {
    }
}
