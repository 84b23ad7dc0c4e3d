/*
 * Supplies bindings for the punch location template and shows one punch on the map by copying a
 * PunchLocationDetail's pin, line, circle and radius status onto mapView before rendering.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.TimeCard;
using DralaVan.Shared.Native;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeCard : ContentView
{
    // Bindings used by the punch location template (data type PunchLocationDetail).
    static Binding CreatePunchLocationDetailBinding() => new Binding(".");

    static Binding CreateFormattedPunchDateTimeBinding() => new Binding(nameof(PunchLocationDetail.FormattedPunchDateTime));

    /// <summary>
    /// Binds to the template's item itself, so the whole PunchLocationDetail is passed as the
    /// parameter.
    /// </summary>
    static Binding CreatePunchLocationDetailParameterBinding() => new Binding(".");

    void ShowMapView(PunchLocationDetail detail)
    {
        mapView.PinLocation = detail.PinLocation;
        mapView.LineLocation = detail.LineLocation;
        mapView.CircleLocation = detail.CircleLocation;
        mapView.IsLocationWithinRadiusDescription = detail.IsLocationWithinRadiusDescription;
        mapView.IsLocationWithinRadiusColor = detail.IsLocationWithinRadiusColor;
        // Called after all five assignments, so rendering uses this detail's values.
        mapView.RenderMap();
    }
}
