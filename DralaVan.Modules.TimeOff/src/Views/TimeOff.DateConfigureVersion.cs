/*
 * Constructs the time-off page: loads its XAML, binds a new TimeOffViewModel, then calls
 * DateConfigure and ClickControls.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Views;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOff : ContentPage
{
    public TimeOff()
    {
        InitializeComponent();
        viewModel = new TimeOffViewModel();
        BindingContext = viewModel;

        // Called after viewModel and BindingContext are assigned, so both calls see the new view
        // model.
        DateConfigure();
        ClickControls();
    }
}
