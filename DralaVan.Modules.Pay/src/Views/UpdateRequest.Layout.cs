/*
 * Builds this page's view tree in code. The page has a header above a scroll area with three
 * sections, each shown or hidden by view-model flags. A retry/loading view shows while
 * HasUpdateRequestDetails is false, and a workflow view shows while IsWorkflowInProgress is true.
 * The details section shows only when details exist and no workflow is running. Text comes from
 * translation keys, and styles and colors come from application resources.
 */
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Modules.Pay.Models;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.ViewModels;
using System.Diagnostics.CodeAnalysis;

namespace DralaVan.Modules.Pay.Views;

public partial class UpdateRequest : ContentPage
{    
    private UpdateRequestViewModel _viewModel; 
    private bool _isCheckSignatureCalled;

    /// <summary>
    /// Rows are generated from PendingRequestDetails using ChangedFieldRowTemplate.
    /// </summary>
    private StackLayout UpdateRequestDeatilsInformationList;

    private void InitializeComponent()
    {
        BackgroundColor = (Color)FindResource("Gray100");
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var pageHeader = new PageHeader();
        SetTranslated(pageHeader, PageHeader.PageTitleProperty, "UpdateRequest");

        var detailsLoadingView = new RetryLoadingView { AutomationId = "RefreshObj" };
        SetTranslated(detailsLoadingView, RetryLoadingView.ErrorTextProperty, "UpdateRequestRefreshError");
        SetTranslated(detailsLoadingView, RetryLoadingView.LoadingTextProperty, "LoadingUpdateRequestDetails");
        SetTranslated(detailsLoadingView, RetryLoadingView.NoDataHeaderTextProperty, "UpdateRequestNotAvailableHeader");
        SetTranslated(detailsLoadingView, RetryLoadingView.NoDataTextProperty, "UpdateRequestDetailsNotAvailableDetail");
        detailsLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));

        var detailsLoadingLayout = new StackLayout
        {
            Padding = new Thickness(0),
            BackgroundColor = (Color)FindResource("Gray100"),
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children = { detailsLoadingView }
        };
        detailsLoadingLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasUpdateRequestDetails", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        var workflowLoadingView = new RetryLoadingView { AutomationId = "RefreshObj" };
        SetTranslated(workflowLoadingView, RetryLoadingView.NoDataHeaderTextProperty, "WorkFLowInprogressErrorHeader");
        SetTranslated(workflowLoadingView, RetryLoadingView.NoDataTextProperty, "WorkFlowInprogressErrorDetail");
        workflowLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("WorkflowRefreshObj"));

        var workflowLayout = new StackLayout
        {
            Padding = new Thickness(0),
            BackgroundColor = (Color)FindResource("Gray100"),
            HorizontalOptions = LayoutOptions.Fill,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children = { workflowLoadingView }
        };
        workflowLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsWorkflowInProgress"));

        var requestDetailsLabel = new Label
        {
            AutomationId = "lblRequestDetails",
            HorizontalOptions = LayoutOptions.Start,
            Style = (Style)FindResource("Body_Regular"),
            VerticalOptions = LayoutOptions.Center
        };
        SetTranslated(requestDetailsLabel, Label.TextProperty, "RequestDetails");

        var requestDetailsHeader = new StackLayout
        {
            Padding = new Thickness(24, 10),
            AutomationId = "slRequestDetails",
            BackgroundColor = (Color)FindResource("Gray200"),
            Children = { requestDetailsLabel }
        };

        var requestDetailsInfo = new StackLayout
        {
            Margin = new Thickness(24, 10),
            Padding = new Thickness(0),
            AutomationId = "slRequestDetailsInfo",
            BackgroundColor = (Color)FindResource("White"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 25,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children =
            {
                CreateDetailRow("slTax", "Tax", "TaxType"),
                CreateDetailRow("slEmployee", "Employee", "EmployeeName"),
                CreateDetailRow("slRequestDateTime", "RequestDateTime", "UpdateRequestDetails.DateTimeFormatted"),
                CreateDetailRow("slApprovalStatus", "ApprovalStatus", "ApproverStatus")
            }
        };

        UpdateRequestDeatilsInformationList = new StackLayout
        {
            StyleId = "UpdateRequestDeatilsInformationList",
            Padding = new Thickness(0, 5, 0, 20),
            AutomationId = "slFillingStatuslayout",
            BackgroundColor = (Color)FindResource("Gray200"),
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        UpdateRequestDeatilsInformationList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PendingRequestDetails"));
        BindableLayout.SetItemTemplate(UpdateRequestDeatilsInformationList,
            new DataTemplate(new ChangedFieldRowTemplate().LoadDataTemplate));

        var okButton = new Button
        {
            AutomationId = "btnOKAction",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Style = (Style)FindResource("PrimaryButton")
        };
        okButton.SetBinding(Button.CommandProperty, new Binding("OkRequestCommand"));
        SetTranslated(okButton, Button.TextProperty, "OKRequest");

        var deleteButton = new Button
        {
            Margin = new Thickness(0, 10, 0, 0),
            AutomationId = "btnDeleteRequestAction",
            Style = (Style)FindResource("RemoveButton")
        };
        deleteButton.SetBinding(Button.CommandProperty, new Binding("DeleteRequestCommand"));
        SetTranslated(deleteButton, Button.TextProperty, "DeleteRequest");

        var buttonsLayout = new StackLayout
        {
            Margin = new Thickness(24, 20, 24, 10),
            Orientation = StackOrientation.Vertical,
            Children = { okButton, deleteButton }
        };

        var detailsPageLayout = new StackLayout
        {
            Padding = new Thickness(0),
            VerticalOptions = LayoutOptions.FillAndExpand,
            AutomationId = "slUpdateRequestDetailsPage",
            BackgroundColor = (Color)FindResource("White"),
            Orientation = StackOrientation.Vertical,
            Children =
            {
                requestDetailsHeader,
                requestDetailsInfo,
                UpdateRequestDeatilsInformationList,
                buttonsLayout
            }
        };
        detailsPageLayout.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
        {
            Converter = (IMultiValueConverter)FindResource("AllTrueMultiConverter"),
            Bindings =
            {
                new Binding("HasUpdateRequestDetails"),
                new Binding("IsWorkflowInProgress", converter: (IValueConverter)FindResource("InverseBoolConverter"))
            }
        });

        var mainStackLayout = new StackLayout
        {
            AutomationId = "mainStackLayout",
            Orientation = StackOrientation.Vertical,
            Children = { detailsLoadingLayout, workflowLayout, detailsPageLayout }
        };

        var mainScrollView = new ScrollView
        {
            AutomationId = "mainScrollView",
            BackgroundColor = (Color)FindResource("White"),
            VerticalOptions = LayoutOptions.FillAndExpand,
            Content = mainStackLayout
        };

        Content = new StackLayout
        {
            VerticalOptions = LayoutOptions.FillAndExpand,
            Children =
            {
                pageHeader,
                new StackLayout
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Children = { mainScrollView }
                }
            }
        };
    }

    /// <summary>
    /// Pairs a translated title with a value label bound to valuePath on the page's binding
    /// context.
    /// </summary>
    private static StackLayout CreateDetailRow(string automationId, string titleKey, string valuePath)
    {
        var titleLabel = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = (Style)FindResource("Body_Regular"),
            VerticalOptions = LayoutOptions.Start
        };
        SetTranslated(titleLabel, Label.TextProperty, titleKey);

        var valueLabel = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = (Style)FindResource("H5"),
            VerticalOptions = LayoutOptions.Start
        };
        valueLabel.SetBinding(Label.TextProperty, new Binding(valuePath));

        return new StackLayout
        {
            AutomationId = automationId,
            Children = { titleLabel, valueLabel }
        };
    }

    /// <summary>
    /// Reads only application-level resources, not any defined on the page.
    /// </summary>
    private static object FindResource(string key) => Application.Current.Resources[key];

    private static void SetTranslated(BindableObject target, BindableProperty property, string key)
    {
        // Translates once when the page is built and stores the result as a plain value, not a
        // binding.
        var value = ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
        target.SetValue(property, value);
    }
}
