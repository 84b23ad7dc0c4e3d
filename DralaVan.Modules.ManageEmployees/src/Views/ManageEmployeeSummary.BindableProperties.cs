/*
 * Declares bindable properties on the employee summary view that forward each new value into its
 * view model. Each property-changed callback checks that the binding context is a
 * ManageEmployeeSummaryViewModel and copies the new value onto the matching view model property.
 * If the binding context is unset or of another type, the callback does nothing.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Messaging;
using FFImageLoading.Maui;
using DralaVan.Modules.ManageEmployees.Helpers;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.Models.Pay;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeSummary : ContentView
{
    /// <summary>
    /// Yields null when the binding context is unset or of another type, because it uses as rather
    /// than a cast.
    /// </summary>
    ManageEmployeeSummaryViewModel ViewModel => BindingContext as ManageEmployeeSummaryViewModel;

    /// <summary>
    /// No default value is given, so it starts at 0 and the callback runs only once a different
    /// value is set.
    /// </summary>
    public static readonly BindableProperty CurrentPointBalanceProperty = BindableProperty.Create(
        "CurrentPointBalance",
        typeof(decimal),
        typeof(ManageEmployeeSummary),
        propertyChanged: (bindable, _, newValue) =>
        {
            if (bindable.BindingContext is ManageEmployeeSummaryViewModel context)
            {
                // Unboxing cannot meet null here, since the property's type is decimal.
                context.CurrentPointBalance = (decimal)newValue;
            }
        });

    public static readonly BindableProperty HasPayratesProperty = BindableProperty.Create(
        "HasPayrates",
        typeof(bool),
        typeof(ManageEmployeeSummary),
        propertyChanged: (bindable, _, newValue) =>
        {
            if (bindable.BindingContext is ManageEmployeeSummaryViewModel context)
            {
                context.HasPayrates = (bool)newValue;
            }
        });

    public static readonly BindableProperty ClockInsProperty = BindableProperty.Create(
        "HasPayrates",
        typeof(bool),
        typeof(ManageEmployeeSummary),
        propertyChanged: (bindable, _, newValue) =>
        {
            if (bindable.BindingContext is ManageEmployeeSummaryViewModel context)
            {
                context.HasPayrates = (bool)newValue;
            }
        });

    public static readonly BindableProperty MyPayratesProperty = BindableProperty.Create(
        "MyPayrates",
        typeof(ObservableCollection<Payrate>),
        typeof(ManageEmployeeSummary),
        propertyChanged: (bindable, _, newValue) =>
        {
            if (bindable.BindingContext is ManageEmployeeSummaryViewModel context)
            {
                // The view model gets the same collection instance, so later adds and removes on
                // it show in both; a null value passes straight through.
                context.MyPayrates = (ObservableCollection<Payrate>)newValue;
            }
        });
}
