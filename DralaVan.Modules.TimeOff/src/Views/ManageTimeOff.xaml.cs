/*
 * Displays time-off requests bound to a ManageTimeOffViewModel, taken either from the shared
 * service provider or from the caller. The parameterless path also scrolls the list to its first
 * request when the view model raises ScrollToTop, and both paths load the next page once the last
 * loaded item appears.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace DralaVan.Modules.TimeOff.Views
{
    [XamlFilePath("Views/ManageTimeOff.xaml")]
    public partial class ManageTimeOff : ContentView
    {
        ManageTimeOffViewModel viewModel;

        public ManageTimeOff()
        {
            InitializeComponent();
            SubscribeToCancelMessages();
            BindingContext = ResolveServiceHelper.Services.GetService<ManageTimeOffViewModel>();
            viewModel = (ManageTimeOffViewModel)BindingContext;
            viewModel.ScrollToTop += (sender, e) =>
            {
                lstRequests.ScrollTo(viewModel.TimeOffRequests?.First(), ScrollToPosition.MakeVisible, true);
            };
        }

        public ManageTimeOff(ManageTimeOffViewModel vm)
        {
            InitializeComponent();
            SubscribeToCancelMessages();
            BindingContext = vm;
            viewModel = vm;
        }

        private void ScrollTimeOffRequestList(object sender, ItemVisibilityEventArgs e)
        {
            var items = lstRequests.ItemsSource as IList<DralaVan.Shared.Models.TimeOff.ManageTimeOffRequest>;
            // Fetches more only when at least a full page is loaded and the last item shows; with
            // PAGE_SIZE 20, a 12-item list never pages.
            if (items is not null && items.Count >= viewModel.PAGE_SIZE && e.Item == items[items.Count - 1])
                viewModel.PopulateTimeOffRequestListItems();
        }
    }
}
