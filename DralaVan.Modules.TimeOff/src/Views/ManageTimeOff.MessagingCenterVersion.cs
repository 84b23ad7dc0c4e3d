/*
 * Builds the same request list view and wires it to two MessagingCenter subscriptions made in the
 * constructor. Both use the CancelTimeOffRequest message name and differ by argument type. A
 * TimeOffRequest payload scrolls to the row above it, waits a second and removes it, while a
 * string id marks the matching request as cancellation pending. When the last row appears, the
 * view asks the view model to load more requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Modules.TimeOff.Messages;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Messages;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOff : ContentView
{
    private ManageTimeOff vwManageTimeOff;
    private ListView lstRequests;

	public ManageTimeOff()
	{
		// Runs first so that lstRequests exists before any handler scrolls it.
		InitializeComponent();

        MessagingCenter.Subscribe<CancelTimeOffRequest, TimeOffRequest>(this, nameof(CancelTimeOffRequest), async (sender, removedTimeOffRequest) =>
        {
            if (BindingContext is ManageTimeOffViewModel viewModel && removedTimeOffRequest != null)
            {
                var index = viewModel.TimeOffRequests.IndexOf(viewModel.TimeOffRequests.FirstOrDefault(x => x.Id.Equals(removedTimeOffRequest.Id)));
                if (index < 0)
                    return;
                lstRequests.ScrollTo(viewModel.TimeOffRequests[index >= 1 ? index - 1: 0], ScrollToPosition.Start, true);
                await Task.Delay(1000);
                // Removes the item at the index found before the one-second wait.
                viewModel.TimeOffRequests.Remove(viewModel.TimeOffRequests[index]);
            }
        });

        // MessagingCenter keys subscriptions by argument type as well as message name, so string
        // payloads reach only this handler.
        MessagingCenter.Subscribe<CancelTimeOffRequest, string>(this, nameof(CancelTimeOffRequest), (sender, timeOffRequestId) =>
        {
            if (BindingContext is ManageTimeOffViewModel viewModel && timeOffRequestId != null)
            {
                var timeOffRequestToCancel = viewModel.TimeOffRequests.FirstOrDefault(x => x.Id.Equals(timeOffRequestId));
                if (timeOffRequestToCancel != null)
                    timeOffRequestToCancel.Status = TimeOffStatus.Cancellation_Pending;
            }
        });
    }

    private void InitializeComponent()
    {
        vwManageTimeOff = this;

        var sortByLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            Style = (Style)FindResource("Body_Regular"),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        sortByLabel.SetValue(Label.TextProperty, Translate("SortBy"));

        var sortByPicker = new PickerView
        {
            AutomationId = "pkSortBy",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 48,
            VerticalOptions = LayoutOptions.Center
        };
        sortByPicker.SetBinding(PickerView.PickerItemsSourceProperty, new Binding("BindingContext.SortOptions", source: vwManageTimeOff));
        sortByPicker.SetBinding(PickerView.SelectedOptionProperty, new Binding("BindingContext.SelectedSortOption", source: vwManageTimeOff));

        var sortByLayout = new StackLayout
        {
            Padding = new Thickness(24, 0, 5, 18),
            BackgroundColor = (Color)FindResource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 48,
            Spacing = 15,
            Children = { sortByLabel, sortByPicker }
        };

        var statusLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            Style = (Style)FindResource("Body_Regular"),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        statusLabel.SetValue(Label.TextProperty, Translate("Status"));

        var statusPicker = new PickerView
        {
            AutomationId = "pkStatus",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 48,
            VerticalOptions = LayoutOptions.Center
        };
        statusPicker.SetBinding(PickerView.PickerItemsSourceProperty, new Binding("BindingContext.StatusOptions", source: vwManageTimeOff));
        statusPicker.SetBinding(PickerView.SelectedOptionProperty, new Binding("BindingContext.SelectedStatusOption", source: vwManageTimeOff));

        var statusLayout = new StackLayout
        {
            Padding = new Thickness(5, 0, 24, 18),
            BackgroundColor = (Color)FindResource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            MinimumHeightRequest = 48,
            Spacing = 15,
            Children = { statusLabel, statusPicker }
        };

        var filtersLayout = new StackLayout
        {
            Orientation = StackOrientation.Horizontal,
            Children = { sortByLayout, statusLayout }
        };

        var noDataLabel = new Label
        {
            FontSize = 18,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            Style = (Style)FindResource("Placeholder"),
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        noDataLabel.SetValue(Label.TextProperty, Translate("NoStatusData"));

        var noDataLayout = new StackLayout
        {
            Margin = new Thickness(0),
            Padding = new Thickness(10, 0, 10, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand,
            Children = { noDataLabel }
        };
        noDataLayout.SetBinding(IsVisibleProperty, new Binding("HasData", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        lstRequests = new ListView
        {
            AutomationId = "ManageTimeOffRequestsView",
            BackgroundColor = (Color)FindResource("White"),
            HasUnevenRows = true,
            IsPullToRefreshEnabled = true,
            SeparatorVisibility = SeparatorVisibility.None,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        lstRequests.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
        lstRequests.SetBinding(IsVisibleProperty, "HasData");
        lstRequests.SetBinding(ListView.ItemsSourceProperty, "TimeOffRequests");
        lstRequests.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
        lstRequests.ItemAppearing += ScrollTimeOffRequestList;

        Content = new StackLayout
        {
            Padding = new Thickness(0, 10, 0, 0),
            BackgroundColor = (Color)FindResource("White"),
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children = { filtersLayout, noDataLayout, lstRequests }
        };
    }

    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) ? value : null;
    }

    private static object Translate(string key)
    {
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }

    /// <summary>
    /// Expects the binding context to be a ManageTimeOffViewModel.
    /// </summary>
    private void ScrollTimeOffRequestList(object sender, ItemVisibilityEventArgs e)
    {
        var viewModel = BindingContext as ManageTimeOffViewModel;
        // With 20 loaded requests, item index 19 appearing runs LoadMoreRequestsCommand.
        if (viewModel.TimeOffRequests != null && e.ItemIndex == viewModel.TimeOffRequests.Count - 1)
        {
            viewModel.LoadMoreRequestsCommand.Execute(null);
        }
    }
}
