/*
 * A MAUI page that gets its view model through the constructor, binds its XAML to it, and keeps a
 * reference to it.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeCard.Views;

public partial class PunchSurvey : ContentPage
{
    readonly PunchSurveyViewModel _vm;
    public PunchSurvey(PunchSurveyViewModel vm)
    {
        InitializeComponent();
        // Setting the binding context after InitializeComponent lets the XAML bindings resolve
        // against this view model.
        BindingContext = vm;
        _vm = vm;
    }

}
