/*
 * Builds MAUI bindings whose paths are PayPeriodHours member names, resolved against each target's
 * BindingContext; each call returns a new Binding instance.
 */
using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeCard.Models;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateUniqueBulkPunches : ContentPage
{
    private static BindingBase CreateStartHourBinding()
    {
        return new Binding(nameof(PayPeriodHours.StartHourString));
    }

    private static BindingBase CreateEndHourBinding()
    {
        return new Binding(nameof(PayPeriodHours.EndHourString));
    }

    private static BindingBase CreateAddOrDeletePunchAllowBinding()
    {
        return new Binding(nameof(PayPeriodHours.IsAddOrDeletePunchAllow));
    }

    private static BindingBase CreatePayPeriodHoursBinding()
    {
        // The "." path binds to the whole BindingContext object rather than to one of its
        // properties.
        return new Binding(".");
    }
}
