/*
 * Builds a data template that turns each bound item into a map pin, binding its location, address
 * and label to the item's properties of those names.
 */
using Microsoft.Maui.Controls.Maps;
using Telerik.Maui.Controls;

namespace DralaVan.Modules.Schedule.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ScheduleGroupWorksiteShiftDetailsView : ContentPage
{
    private static DataTemplate CreateWorksitePinTemplate()
    {
        // The factory builds a new Pin each time the template is instantiated, so items never
        // share a pin.
        return new DataTemplate(() =>
        {
            var pin = new Pin();
            pin.SetBinding(Pin.LocationProperty, "Location");
            pin.SetBinding(Pin.AddressProperty, "Address");
            pin.SetBinding(Pin.LabelProperty, "Label");
            return pin;
        });
    }
}
