/*
 * Hosts a MAUI page bound to a schedule view model and notifies the view model each time the page
 * appears. Two scroll handlers load more shifts or open shifts only when the loaded count has
 * reached the current page boundary.
 */
using System;
using DralaVan.Modules.Schedule.ViewModels;
using Microsoft.Maui.Controls;
namespace DralaVan.Modules.Schedule.Views
{
    public partial class ManageScheduleView : ContentPage
    {
        ManageScheduleViewModel _viewModel;
        public ManageScheduleView(ManageScheduleViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
            // Kept in a field so the lifecycle and scroll handlers can call the view model
            // directly.
            _viewModel = viewModel;
        }

        protected override void OnAppearing()

        {
            base.OnAppearing();
            _viewModel.OnNavigatedTo();
        }
        private void ScrollManageScheduleShiftsList(object sender, EventArgs e)
        {
            // With PAGE_SIZE 20 and PAGE_NUMBER_Shifts 2, another load runs only once ShiftsCount
            // is at least 40.
            if (_viewModel.ManageScheduleEvents != null && _viewModel.ShiftsCount >= _viewModel.PAGE_SIZE * _viewModel.PAGE_NUMBER_Shifts)
            {
                _viewModel.PopulateScheduleListItems();
            }
        }

        private void ScrollManageScheduleOpenShiftsList(object sender, EventArgs e)
        {
            if (_viewModel.OpenShifts != null && _viewModel.OpenShiftsCount >= _viewModel.PAGE_SIZE * _viewModel.PAGE_NUMBER_Open_Shifts)
            {
                _viewModel.PopulateOpenShiftsListItems();
            }
        }
    }
}
