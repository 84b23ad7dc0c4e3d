/*
 * Sets up the bulk-punch page around its view model and, once the page is loaded, sends
 * scroll-view property changes to a pagination helper and then preselects a pay period.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using System;

namespace DralaVan.Modules.TimeCard.Views;

public partial class CreateUniqueBulkPunches : ContentPage
{
    readonly PaginationUtil _paginationUtil;
    public CreateUniqueBulkPunches(CreateUniqueBulkPunchesViewModel vmUniqueBulkPunches)
    {
        // The helper gets the same view model instance that becomes the BindingContext, so both
        // act on shared state.
        _paginationUtil = new PaginationUtil(vmUniqueBulkPunches);
        InitializeComponent();
        this.BindingContext = vmUniqueBulkPunches;
        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, EventArgs e)
    {
        // If the BindingContext has been replaced with another type, neither the scroll hookup nor
        // the preselection happens.
        if (this.BindingContext is CreateUniqueBulkPunchesViewModel viewModel)
        {
            this.scrollView.PropertyChanged += _paginationUtil.OnDateTimeScrollPropertyChanged;
            viewModel.PreselectPayPeriod();
        }
    }
}
