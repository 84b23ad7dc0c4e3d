/*
 * Builds the time-off view in code, bound to the inherited binding context. While HasTimeOffData
 * is false, a retry/loading panel shows. Otherwise a scroll view shows a record-absence button and
 * pending and approved sections, each pairing a "no requests" label (shown by the inverted Has…
 * flag) with a bindable list whose item templates receive this view as root.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.ManageEmployees.Extensions;
using DralaVan.Modules.ManageEmployees.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Extensions;
using DralaVan.Shared.Models.TimeOff;
using TranslateResourceExtension = DralaVan.Modules.ManageEmployees.Extensions.TranslateResourceExtension;

namespace DralaVan.Modules.ManageEmployees.Views;
/// <summary>
/// Represents a view for displaying and managing an employee's time-off requests.
/// </summary>
public partial class ManageEmployeeTimeOff : ContentView
{
    private ManageEmployeeTimeOff vwManageEmployeeTimeOff;
    private Label pendingRequestsLabel, noPendingRequestsLabel, approvedRequestsLabel, noApprovedRequestsLabel;
    private StackLayout slPendingRequests, slApprovedRequests;

    public ManageEmployeeTimeOff()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        vwManageEmployeeTimeOff = this;
        AutomationId = "vwManageEmployeeTimeOff";

        var mainLayout = new StackLayout();
        mainLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        mainLayout.VerticalOptions = LayoutOptions.FillAndExpand;

        var refreshLayout = new StackLayout
        {
            Padding = new Thickness(0, 200, 0, 150),
            AutomationId = "slRefreshView"
        };
        refreshLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        refreshLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
        refreshLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasTimeOffData", converter: (IValueConverter)FindResource("InverseBoolConverter")));
        refreshLayout.VerticalOptions = LayoutOptions.FillAndExpand;

        var retryLoadingView = new RetryLoadingView
        {
            AutomationId = "RefreshObj"
        };
        retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("ManageTimeOffRefreshError"));
        retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingManageTimeOff"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("ManageTimeOffNotAvailableHeader"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("ManageTimeOffNotAvailableDetail"));
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));
        refreshLayout.Children.Add(retryLoadingView);
        mainLayout.Children.Add(refreshLayout);

        var scrollView = new ScrollView
        {
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        scrollView.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTimeOffData"));
        scrollView.VerticalOptions = LayoutOptions.FillAndExpand;
        scrollView.VerticalScrollBarVisibility = ScrollBarVisibility.Never;

        var timeOffDataLayout = new StackLayout
        {
            AutomationId = "slTimeOffData"
        };
        timeOffDataLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        timeOffDataLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
        timeOffDataLayout.Spacing = 0;
        timeOffDataLayout.VerticalOptions = LayoutOptions.FillAndExpand;

        var recordAbsenceButton = new Button
        {
            Margin = new Thickness(24, 20),
            AutomationId = "btnRecordAbsence"
        };
        recordAbsenceButton.SetBinding(Button.CommandProperty, new Binding("RecordAbsenceCommand", BindingMode.OneWay));
        recordAbsenceButton.SetValue(VisualElement.StyleProperty, FindResource("Go_Action"));
        recordAbsenceButton.SetValue(Button.TextProperty, Translate("RecordAbsence"));
        timeOffDataLayout.Children.Add(recordAbsenceButton);

        var pendingHeaderLayout = new StackLayout
        {
            Padding = new Thickness(0, 16, 0, 8)
        };
        pendingHeaderLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));

        pendingRequestsLabel = new Label
        {
            Margin = new Thickness(24, 0),
            AutomationId = "pendingRequestsLabel",
            HorizontalOptions = LayoutOptions.Start,
            HorizontalTextAlignment = TextAlignment.End
        };
        pendingRequestsLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        pendingRequestsLabel.SetBinding(Label.TextProperty, new Binding("PendingRequestsHeader"));
        pendingRequestsLabel.VerticalOptions = LayoutOptions.Center;
        pendingHeaderLayout.Children.Add(pendingRequestsLabel);
        timeOffDataLayout.Children.Add(pendingHeaderLayout);

        var noPendingLayout = new StackLayout
        {
            Padding = new Thickness(0, 15)
        };
        noPendingLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        noPendingLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
        noPendingLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasPendingRequests", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        noPendingRequestsLabel = new Label
        {
            AutomationId = "noPendingRequestsLabel",
            HorizontalOptions = LayoutOptions.Center
        };
        noPendingRequestsLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular_Italic"));
        noPendingRequestsLabel.SetValue(Label.TextProperty, Translate("NoPendingRequests"));
        noPendingRequestsLabel.VerticalOptions = LayoutOptions.Center;
        noPendingLayout.Children.Add(noPendingRequestsLabel);
        timeOffDataLayout.Children.Add(noPendingLayout);

        slPendingRequests = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slPendingRequests"
        };
        slPendingRequests.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        slPendingRequests.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PendingRequests"));
        slPendingRequests.VerticalOptions = LayoutOptions.FillAndExpand;
        BindableLayout.SetItemTemplate(slPendingRequests,
            new DataTemplate(new PendingRequestTemplate { root = this }.LoadDataTemplate));
        timeOffDataLayout.Children.Add(slPendingRequests);

        var approvedHeaderLayout = new StackLayout
        {
            Padding = new Thickness(0, 16, 0, 8)
        };
        approvedHeaderLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));

        approvedRequestsLabel = new Label
        {
            Margin = new Thickness(24, 0),
            AutomationId = "approvedRequestsLabel",
            HorizontalOptions = LayoutOptions.Start,
            HorizontalTextAlignment = TextAlignment.End
        };
        approvedRequestsLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        approvedRequestsLabel.SetBinding(Label.TextProperty, new Binding("ApprovedRequestsHeader"));
        approvedRequestsLabel.VerticalOptions = LayoutOptions.Center;
        approvedHeaderLayout.Children.Add(approvedRequestsLabel);
        timeOffDataLayout.Children.Add(approvedHeaderLayout);

        var noApprovedLayout = new StackLayout
        {
            Padding = new Thickness(0, 15)
        };
        noApprovedLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        noApprovedLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
        noApprovedLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasApprovedRequests", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        noApprovedRequestsLabel = new Label
        {
            AutomationId = "noApprovedRequestsLabel",
            HorizontalOptions = LayoutOptions.Center
        };
        noApprovedRequestsLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular_Italic"));
        noApprovedRequestsLabel.SetValue(Label.TextProperty, Translate("NoApprovedRequests"));
        noApprovedRequestsLabel.VerticalOptions = LayoutOptions.Center;
        noApprovedLayout.Children.Add(noApprovedRequestsLabel);
        timeOffDataLayout.Children.Add(noApprovedLayout);

        slApprovedRequests = new StackLayout
        {
            Padding = new Thickness(0),
            AutomationId = "slApprovedRequests"
        };
        slApprovedRequests.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        slApprovedRequests.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("ApprovedRequests"));
        slApprovedRequests.VerticalOptions = LayoutOptions.FillAndExpand;
        BindableLayout.SetItemTemplate(slApprovedRequests,
            new DataTemplate(new ApprovedRequestTemplate { root = this }.LoadDataTemplate));
        timeOffDataLayout.Children.Add(slApprovedRequests);

        scrollView.Content = timeOffDataLayout;
        mainLayout.Children.Add(scrollView);
        Content = mainLayout;
    }

    private static object FindResource(string key)
    {
        // Yields null when there is no current application or the key is absent, rather than
        // throwing on a missing key.
        return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
    }

    private static object Translate(string key)
    {
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }
}
