/*
 * Builds MAUI bindings for the punch item template, with nameof keeping the property paths in step
 * with the TimeCardDetails_Punch model.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TimeCardDetails : ContentPage
{
    // Bindings used by the punch item template (data type: TimeCardDetails_Punch).
    private static Binding CreateValidInPunchBinding() =>
        new Binding(nameof(TimeCardDetails_Punch.ValidInPunch));

    /// <summary>
    /// The "." path binds to the item itself, passing the whole punch object instead of one
    /// property.
    /// </summary>
    private static Binding CreatePunchBinding() =>
        new Binding(".");

    private static Binding CreateInTimeBinding() =>
        new Binding(nameof(TimeCardDetails_Punch.InTime));
}
