/*
 * Runs the time card details page from its view model. When a details view model becomes the
 * binding context, the page subscribes to its exception-selection event and shows an alert with
 * the date, description and hours. Each appearance shows a fade container and fades it out. It
 * also hands the view model a callback that focuses the notes box and refreshes the weekly picker
 * once a day is added. Picker unfocus and frame taps pass the user's choices to the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeCard.Models;
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Shared.ViewModels;
using DralaVan.Shared.Views.Controls;

namespace DralaVan.Modules.TimeCard.Views;

public partial class ManageTimeCardDetails : ContentPage
{
    public ManageTimeCardDetails()
    {
        // Subscribing on each context change reaches every assigned view model, and the handler
        // ignores contexts of any other type.
        BindingContextChanged += OnBindingContextChanged;
    }

    private void OnBindingContextChanged(object sender, EventArgs e)
    {
        if (BindingContext is ManageTimeCardDetailsViewModel viewModel)
        {
            viewModel.ExceptionErrorDescriptionSelected += OnExceptionErrorDescriptionSelected;
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        isFirstLoad = true;
        fadeContainer.IsVisible = true;
        fadeContainer.HeightRequest = 150;
        fadeContainer.MinimumHeightRequest = 150;
        // FadeTo takes milliseconds, so 10 * 1000 is ten seconds, and the returned task is kept so
        // Delay can await the end of the fade.
        task = fadeContainer.FadeTo(0, 10 * 1000);
        SetGpsLocation();

        ((ManageTimeCardDetailsViewModel)this.BindingContext).AddingNewUnscheduledDayCompleted = OnAddDayCompleted;
    }

    private void OnAddDayCompleted()
    {
        NotesTextBox.Focus();

        var viewModel = ((ManageTimeCardDetailsViewModel)BindingContext);
        // Reassigning ItemsSource makes the picker list the view model's current CommonSpecWeeks
        // after the day is added.
        commonSpecPickerWeeklyHrs.ItemsSource = viewModel.CommonSpecWeeks;
    }

    async void OnExceptionErrorDescriptionSelected(object sender, EventArgs e)
    {
        var viewModel = (ManageTimeCardDetailsViewModel)this.BindingContext;
        // N2 formatting turns a 90-minute DurationOut, whose TotalHours is 1.5, into "1.50 hours".
        await this.DisplayAlert(viewModel.DetailModel.CurrentDate.ToString("dddd, MMMM d, yyyy"), viewModel.SelectedExceptionError.Description + " for " + viewModel.DetailModel.ExceptionReportData.DurationOut.TotalHours.ToString("N2") + " hours", "OK");
    }

    async Task Delay()
    {
        await task;
    }

    private void weeklyHrsSpecPicker_Unfocused(object sender, FocusEventArgs e)
    {
        var viewModel = (ManageTimeCardDetailsViewModel)this.BindingContext;

        if (weeklyHrsSpecPicker.SelectedItem != null)
        {
            // The code clears SelectedHours on every selected week before passing only
            // SelectedItem on, then resets the selection and title so the next pick starts empty.
            foreach (CommonSpecWeek weekHrsSpec in weeklyHrsSpecPicker.SelectedItems)
            {
                weekHrsSpec.SelectedHours = null;
            }
            viewModel.AddCommonSpecTimeToPunchType(weeklyHrsSpecPicker.SelectedItem as CommonSpecWeek);

            weeklyHrsSpecPicker.SelectedItem = null;
            weeklyHrsSpecPicker.Title = "Select weeks";
        }
    }

    private async void IsClockedInFrame_Tapped(object sender, EventArgs e)
    {
        var popupModel = (PopupModalViewModel)this.BindingContext;
        var viewModel = popupModel.Content as ManageTimeCardDetailsViewModel;

        // A day that is not clocked in is offered for deletion, and whether or not the user
        // confirms, the labor filter logic below is skipped.
        if (viewModel.DetailModel.DailyTimeCard.IsClockedIn == false)
        {
            bool confirmed = await this.DisplayAlert("Delete Day", "Proceed to delete the " + viewModel.DetailModel.CurrentDate.ToString("MMMM d, yyyy", System.Globalization.CultureInfo.InvariantCulture) + "?", "Ok", "Cancel");

            if (!confirmed)
            {
                return;
            }
            else
            {
                viewModel.DeleteUnscheduledDay();
                return;
            }
        }

        if (viewModel == null)
        {
            return;
        }

        // Null collections become empty lists, so the count check returns early instead of
        // throwing.
        var earnings = viewModel.Earnings?.ToList() ?? new List<Earning>();
        var filters = viewModel.LaborsFilters?.ToList() ?? new List<LaborCodes>();

        if (earnings.Count == 0 || filters.Count == 0)
        {
            // no data to show
            return;
        }

        var list = new List<string>();

        // Show only for filters which are present in earning list
        foreach (var filter in filters)
        {
            if (earnings.Any(earning => filter.LaborCodeNames == earning.LaborCodeNames))
            {
                list.Add(filter.LaborCodeNames);
            }

        }

        if (list.Count == 0)
        {
            // skip labors panel
            return;
        }

        // Set value to the first available filter
        viewModel.SelectedFilter = filters.FirstOrDefault(filter => list.Contains(filter.LaborCodeNames));
    }
}
