/*
 * Builds the pending-changes page in code: a header, a retry/loading view shown while HasMyData is
 * false, and a main layout with an info banner, initiator details, pending items, workflow feed
 * and cancel button shown when it is true.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.MyProfile.Extensions;
using DralaVan.Modules.MyProfile.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.MyProfile.Views;

public partial class PendingChanges : ContentPage
{
    public PendingChanges(PendingChangesViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }

    private void InitializeComponent()
    {
        var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("vwPendingChanges", this);
        if (StyleId == null)
        {
            StyleId = "vwPendingChanges";
        }
        vwPendingChanges = this;

        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var pageHeader = new PageHeader();
        pageHeader.SetValue(PageHeader.PageTitleProperty, Translate("PendingChanges"));

        var retryLoadingView = new RetryLoadingView { AutomationId = "RefreshObj" };
        retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("PendingChangesRefreshError"));
        retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingPendingChanges"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("PendingChangesNotAvailableHeader"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("PendingChangesNotAvailableDetail"));
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, new Binding("RefreshObj"));

        var refreshStack = new StackLayout { AutomationId = "slRefreshView" };
        refreshStack.Children.Add(retryLoadingView);

        var refreshView = new ContentView
        {
            AutomationId = "cvRefreshView",
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Content = refreshStack
        };
        refreshView.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasMyData", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        var infoIcon = new Image
        {
            Margin = new Thickness(10, 10, 5, 5),
            AutomationId = "UpdateInfoIcon",
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.Start,
            Source = ImageSource.FromFile("exclamation_blue"),
            VerticalOptions = LayoutOptions.StartAndExpand,
            WidthRequest = 20
        };

        var infoLabel = new Label
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        infoLabel.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        infoLabel.SetValue(Label.TextProperty, Translate("EditProfileInfo"));

        var infoRow = new StackLayout
        {
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Horizontal
        };
        infoRow.Children.Add(infoIcon);
        infoRow.Children.Add(infoLabel);

        var infoFrame = new Frame
        {
            Padding = new Thickness(8),
            CornerRadius = 4,
            HasShadow = false,
            Content = infoRow
        };
        infoFrame.SetValue(VisualElement.BackgroundColorProperty, FindResource("Blue100"));

        var infoContainer = new StackLayout { Margin = new Thickness(24, 16, 24, 16) };
        infoContainer.Children.Add(infoFrame);

        var separator = new BoxView { HeightRequest = 1 };
        separator.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray200"));

        var lblInitiatedBy = new Label { AutomationId = "lblInitiatedBy" };
        lblInitiatedBy.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        lblInitiatedBy.SetValue(Label.TextProperty, Translate("InitiatedBy"));

        var lblInitiatedByText = new Label { AutomationId = "lblInitiatedByText" };
        lblInitiatedByText.SetValue(VisualElement.StyleProperty, FindResource("H5"));
        lblInitiatedByText.SetBinding(Label.TextProperty, new Binding("InitiatedBy"));

        var lblInitiatedOn = new Label { AutomationId = "lblInitiatedOn" };
        lblInitiatedOn.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        lblInitiatedOn.SetValue(Label.TextProperty, Translate("InitiatedOn"));

        var lblInitiatedOnText = new Label { AutomationId = "lblInitiatedOnText" };
        lblInitiatedOnText.SetValue(VisualElement.StyleProperty, FindResource("H5"));
        lblInitiatedOnText.SetBinding(Label.TextProperty, new Binding("InitiatedOn"));

        var initiatedOnStack = new StackLayout { Margin = new Thickness(0, 16, 0, 0) };
        initiatedOnStack.Children.Add(lblInitiatedOn);
        initiatedOnStack.Children.Add(lblInitiatedOnText);

        var initiatedStack = new StackLayout { Margin = new Thickness(24, 16, 24, 24) };
        initiatedStack.Children.Add(lblInitiatedBy);
        initiatedStack.Children.Add(lblInitiatedByText);
        initiatedStack.Children.Add(initiatedOnStack);

        var changesStack = new StackLayout
        {
            Padding = new Thickness(0, 16, 0, 24),
            AutomationId = "ChangesStackLayout",
            Spacing = 20
        };
        changesStack.SetValue(VisualElement.BackgroundColorProperty, FindResource("Gray100"));
        changesStack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("PendingData"));
        BindableLayout.SetItemTemplate(changesStack,
            new DataTemplate(new PendingDataItemTemplate { root = this }.LoadDataTemplate));

        var feedHeader = new Label { Margin = new Thickness(24, 10, 24, 10) };
        feedHeader.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Feed", converter: (IValueConverter)FindResource("InverseIsEmptyListToBoolConverter")));
        feedHeader.SetValue(VisualElement.StyleProperty, FindResource("Body_Regular"));
        feedHeader.SetValue(Label.TextProperty, Translate("WorkflowFeed"));

        var feedsList = new StackLayout
        {
            Margin = new Thickness(24, 5, 24, 0),
            AutomationId = "FeedsList"
        };
        AutomationProperties.SetIsInAccessibleTree(feedsList, false);
        feedsList.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
        feedsList.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Feed"));
        feedsList.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Feed", converter: (IValueConverter)FindResource("InverseIsEmptyListToBoolConverter")));
        BindableLayout.SetItemTemplate(feedsList,
            new DataTemplate(new FeedItemTemplate { root = this }.LoadDataTemplate));

        var cancelButton = new Button { AutomationId = "CancelChangesButton" };
        cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelChangesCommand"));
        cancelButton.SetValue(VisualElement.StyleProperty, FindResource("PrimaryButton"));
        cancelButton.SetValue(Button.TextProperty, Translate("CancelChanges"));

        var buttonStack = new StackLayout
        {
            Margin = new Thickness(24, 12, 24, 16),
            Spacing = 0,
            VerticalOptions = LayoutOptions.End
        };
        buttonStack.Children.Add(cancelButton);

        var mainStackLayout = new StackLayout
        {
            AutomationId = "MainStackLayout",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        mainStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasMyData"));
        mainStackLayout.Children.Add(infoContainer);
        mainStackLayout.Children.Add(separator);
        mainStackLayout.Children.Add(initiatedStack);
        mainStackLayout.Children.Add(changesStack);
        mainStackLayout.Children.Add(feedHeader);
        mainStackLayout.Children.Add(feedsList);
        mainStackLayout.Children.Add(buttonStack);

        var contentStack = new StackLayout
        {
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Orientation = StackOrientation.Vertical,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        contentStack.Children.Add(refreshView);
        contentStack.Children.Add(mainStackLayout);

        var scrollView = new ScrollView
        {
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Content = contentStack
        };

        var rootStack = new StackLayout();
        rootStack.Children.Add(pageHeader);
        rootStack.Children.Add(scrollView);

        Content = rootStack;
    }

    private static object Translate(string key) =>
        ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);

    /// <summary>
    /// Looks up the key in the page's own resources first, then falls back to the application-wide
    /// resources.
    /// </summary>
    private object FindResource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];
}
