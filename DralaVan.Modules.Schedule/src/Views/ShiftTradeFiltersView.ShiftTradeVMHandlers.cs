/*
 * Filter page bound to a ShiftTradeVM: tap handlers move focus to the matching date, job or
 * employee picker, and date-change handlers write the chosen date and its upper-cased short
 * weekday name into the view model's from or to fields.
 */
using Microsoft.Maui.Graphics;
using System.Globalization;
using DralaVan.Modules.Schedule.Controls;
using DralaVan.Modules.Schedule.ViewModels;

namespace DralaVan.Modules.Schedule.Views;

public partial class ShiftTradeFiltersView : ContentPage
{
	public ShiftTradeFiltersView(ShiftTradeVM shiftTradeVM)
	{
		InitializeComponent();
		// The date handlers read this back through a type check, so they skip their updates if the
		// binding context is later replaced by another type.
		BindingContext = shiftTradeVM;
	}

    private void ChangeFromDatePickerFocus(object sender, TappedEventArgs e)
    {
        fromDatePicker.Focus();
    }

    private void ChangeToDatePickerFocus(object sender, TappedEventArgs e)
    {
        toDatePicker.Focus();
    }

    private void ChangeJobPickerFocus(object sender, TappedEventArgs e)
    {
        JobPicker.Focus();
    }

    private void ChangeEmployeePickerFocus(object sender, TappedEventArgs e)
    {
        EmployeePicker.Focus();
    }

    private void SetFromDate(object sender, DateChangedEventArgs e)
    {
        if(BindingContext is ShiftTradeVM vm)
        {
            // The abbreviation follows the current culture; for example, a Monday in en-US gives
            // "MON".
            vm.FromDayData = e.NewDate.ToString("ddd", CultureInfo.CurrentCulture).ToUpper();
            vm.FromDate = e.NewDate;
        }
    }

    private void SetToDate(object sender, DateChangedEventArgs e)
    {
        if (BindingContext is ShiftTradeVM vm)
        {
            vm.ToDayData = e.NewDate.ToString("ddd", CultureInfo.CurrentCulture).ToUpper();
            vm.ToDate = e.NewDate;
        }
    }
}
