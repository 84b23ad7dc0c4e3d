/*
 * Loads pay periods into a view model each time the page appears, and reloads the dates whenever
 * the user picks a pay period. A separate appearing handler moves vsActions to its next state
 * after a short pause.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Business;

namespace DralaVan.Modules.TimeCard.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class BulkPunchMultipleDates : ContentPage
{
    BulkPunchMultipleDatesViewModel vm;

    public BulkPunchMultipleDates()
    {
        InitializeComponent();
        // The same instance serves as the binding context and as the target of the handler calls
        // below.
        BindingContext = vm = new BulkPunchMultipleDatesViewModel();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        vm.GetPayPeriods();
    }

    void PayPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        Picker p = (Picker)sender;
        // When the picker has no items source, a null pay period is passed on.
        var payperiod = p.ItemsSource?[p.SelectedIndex];
        vm.GetDatesInPeriod(payperiod);
    }

    async void ContentPage_Appearing(object sender, EventArgs e)
    {
        // Pauses 100 ms before advancing vsActions.
        await Task.Delay(100);
        vsActions.GoToNextState();
    }
}
