/*
 * Page that receives its view model through the constructor and manages the pkrFilter picker's
 * focus from event handlers, always queued on the main thread.
 */
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using DralaVan.Modules.ManageEmployees.ViewModels;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class EmployeePayRateDetails : ContentPage
{
    public EmployeePayRateDetails(EmployeePayRateDetailsViewModel vm)
    {
        InitializeComponent();
        BindingContext = vm;
    }

    private void ChangeFilterPickerFocus(object sender, EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // Dropping any current focus first means the Focus call below always starts from an
            // unfocused picker.
            if (pkrFilter.IsFocused)
            {
                pkrFilter.Unfocus();
            }
            pkrFilter.Focus();
        });
    }

    private void pkrFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // After a selection changes, focus is released only if the picker still holds it.
            if (pkrFilter.IsFocused)
            {
                pkrFilter.Unfocus();
            }
        });
    }
}
