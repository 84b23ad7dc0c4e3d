/*
 * Builds the request-management view in code: sort and status pickers, a placeholder shown when
 * HasData is false, and a pull-to-refresh list, all bound to the view model.
 * SubscribeToCancelMessages handles cancel messages in two steps. It scrolls to and then removes a
 * decided request, and it marks the request whose id matches as pending cancellation. Resources
 * are looked up on the view first, then on the application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.TimeOff.Extensions;
using DralaVan.Modules.TimeOff.Messages;
using DralaVan.Modules.TimeOff.ViewModels;
using DralaVan.Shared.Controls;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Models.TimeOff;

namespace DralaVan.Modules.TimeOff.Views;

public partial class ManageTimeOff : ContentView
{
    /// <summary>
    /// Set to the view itself in InitializeComponent and used as the binding source, so the picker
    /// bindings reach the view model through BindingContext paths.
    /// </summary>
    private ManageTimeOff vwManageTimeOff;
    private ListView lstRequests;

    private void SubscribeToCancelMessages()
    {
        WeakReferenceMessenger.Default.Register<ManageTimeOff, CancelTimeOffRequest>(this, async (recipient, message) =>
        {
            var removedTimeOffRequest = message.Removed;
            if (BindingContext is ManageTimeOffViewModel viewModel && removedTimeOffRequest != null && viewModel.TimeOffRequests != null)
            {
                var decided = viewModel.TimeOffRequests.FirstOrDefault(x => x.TimeOffRequestId.Equals(removedTimeOffRequest.TimeOffRequestId));
                var index = viewModel.TimeOffRequests.IndexOf(decided);
                // Returning here also skips the id-based status update below.
                if (index < 0)
                    return;
                // Scrolls to the row above the one being removed: index 3 scrolls to item 2, and
                // index 0 stays at item 0.
                lstRequests.ScrollTo(viewModel.TimeOffRequests[index >= 1 ? index - 1: 0], ScrollToPosition.Start, true);
                await Task.Delay(1000);
                // The list may have been reloaded meanwhile (on return from the details), so only the
                // decided request itself goes, if it is still there.
                viewModel.TimeOffRequests.Remove(decided);
            }

            var timeOffRequestId = message.RequestId;
            if (BindingContext is ManageTimeOffViewModel cancelViewModel && timeOffRequestId != null && cancelViewModel.TimeOffRequests != null)
            {
                // Matches on the string form of each request's id.
                var timeOffRequestToCancel = cancelViewModel.TimeOffRequests.FirstOrDefault(x => x.TimeOffRequestId.ToString().Equals(timeOffRequestId));
                if (timeOffRequestToCancel != null)
                    timeOffRequestToCancel.StatusCode = "Cancellation Pending";
            }
        });
    }

    private void InitializeComponent()
    {
        vwManageTimeOff = this;
        var nameScope = new NameScope();
        NameScope.SetNameScope(this, nameScope);
        ((INameScope)nameScope).RegisterName("vwManageTimeOff", this);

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
        lstRequests.ItemTemplate = RequestItemTemplate;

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
        // Yields null when neither the view nor the application has the key.
        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) ? value : null;
    }

    private static object Translate(string key)
    {
        // Resolves the translation with no service provider.
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }
}
