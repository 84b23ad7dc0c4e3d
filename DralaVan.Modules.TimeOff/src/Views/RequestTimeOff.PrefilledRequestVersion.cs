using Microsoft.Maui.Controls;
using DralaVan.Modules.TimeOff.Models;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Controls;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace DralaVan.Modules.TimeOff.Views;

public partial class RequestTimeOff : ContentPage
{
    public RequestTimeOff()
    {
        InitializeComponent();
        // The view model comes from the binding context set during InitializeComponent.
        _vm = (RequestTimeOffViewModel)BindingContext;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        _vm.IsViewTimeOffRuleVisible = false;

        // Required to work around a known .Net MAUI issue: https://github.com/dotnet/maui/issues/1727 where
        // inital dates are set, but then get cleared, if the app was previously left on a stale enough page.

        var beginDate = _vm.RequestDetails?.Days[0].Date;
        if (beginDate == DateTime.Now.Date)
        {
            // When the start date is today, setting it to the day before first makes the following
            // assignment a real value change, so the picker updates.
            fromDatePicker.SetValue(DatePicker.DateProperty, _vm.RequestDetails?.Days[0]?.Date.AddDays(-1));
        }

        fromDatePicker.SetValue(DatePicker.DateProperty, _vm.RequestDetails?.Days[0]?.Date);
        toDatePicker.SetValue(DatePicker.DateProperty, _vm.RequestDetails?.Days[_vm.RequestDetails.Days.Count() - 1]?.Date);

        _vm.BuildDayDisplay();

        // Balance shown after this request, e.g. 40 available minus 16 requested leaves 24.
        _vm.NewBalance = _vm.AvailableBalance - _vm.TotalHours;

        _vm.IsFromDateFocused = true;

        _vm.IsExistingRequestLoaded = true;

        // Delay for the sake of picker getting a chance to initilaze. Ugly hack.
        await Task.Delay(1000);

        // Runs only after the one-second delay, so time picker refreshes stay bypassed while the
        // pickers initialize.
        _vm.BypassTimePickerRefresh = false;
    }
}
