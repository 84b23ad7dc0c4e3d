/*
 * Code-behind for a bulk hours entry page: the constructor binds the view model and sets item
 * templates for two bindable layouts, and entry events pass hour text to the view model for totals
 * and validation. The view model is initialized on each navigation to the page.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DralaVan.Modules.TimeCard.Helpers;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.Validators;
using System;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateBulkHours : ContentPage
{
    private CreateBulkHoursViewModel _vm;

    public CreateBulkHours(CreateBulkHoursViewModel vm)
	{
        InitializeComponent();
        _vm = vm;
        BindingContext = vm;
        // Pay-period rows use a template that calls CreatePayPeriodItem for each item; hour rows
        // share one prebuilt template.
        BindableLayout.SetItemTemplate(slPayPeriodDays, new DataTemplate(CreatePayPeriodItem));
        BindableLayout.SetItemTemplate(slHours, CreateHoursItemTemplate());
    }

    private void OnHoursChanged(object sender, TextChangedEventArgs e)
    {
        var hour = sender as Entry;
        // Text of exactly "0.00" does not trigger a total recalculation.
        if (hour is not null && hour.Text.Equals("0.00"))
            return;
        if (hour is not null)
            _vm.CalculateTotalHoursCount();
    }
    
    private void HourUnfocused(object sender, FocusEventArgs e)
    {
        var hour = sender as Entry;
        PayPeriod? businessDate = null;
        if (hour is not null && !string.IsNullOrWhiteSpace(hour?.Text))
        {
            // Only in the different-dates mode, recognised by the header text, is the row's
            // PayPeriod passed to validation; otherwise null is passed.
            if (_vm.PageHeaderText.Equals(TextHelper.GetText("AddHoursToDifferentDates")))
            {
                businessDate = (PayPeriod)hour.BindingContext; 
            }
            NumericValueValidator.FormatValue(hour, 2, 2);
            _vm.ValidateInputHour(businessDate, hour.Text);
            // Runs after ValidateInputHour, so validation sees the text as FormatValue left it; a
            // value such as "7.5" is then shown as "7.50", and text that is not a number is left.
            if (decimal.TryParse(hour.Text, out var hours))
                hour.Text = string.Format("{0:#0.00}", hours);
        }
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);

        // Runs on every navigation to the page, not only the first.
        _vm.Initialize();
    }
}
