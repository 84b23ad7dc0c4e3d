/*
 * Builds the selected-members page in code: a header with back and create/save actions, a search
 * box, a direct-report toggle row, and a member list that alternates with a no-results label. Its
 * controls bind by name to commands and flags on the BindingContext. Every resource key it uses
 * must exist in page or application resources before construction.
 */
using FFImageLoading.Maui;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.CompanyEngagement.Extensions;
using DralaVan.Modules.CompanyEngagement.ViewModels;
using DralaVan.Shared.Behaviors;
using SharedControls = DralaVan.Shared.Controls;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class SelectedGroupMembers : ContentPage
{
    /// <summary>
    /// Builds the page in code. vwSelectedGroupMembers is set first because the direct-report tap
    /// binds through it to reach BindingContext.DirectReportTappedCommand.
    /// </summary>
    private void InitializeComponent()
    {
        vwSelectedGroupMembers = this;

        NavigationPage.SetHasBackButton(this, false);
        NavigationPage.SetHasNavigationBar(this, false);
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var pageLayout = new StackLayout
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        SetResource(pageLayout, BackgroundColorProperty, "White");

        // Header
        var headerGrid = new Grid
        {
            Padding = new Thickness(0, 0, 5, 0),
            AutomationId = "gridPageHeader",
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(20, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(60, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(20, GridUnitType.Star))
            },
            RowDefinitions =
            {
                new RowDefinition(new GridLength(58))
            }
        };
        SetResource(headerGrid, BackgroundColorProperty, "White");

        var backLayout = new StackLayout
        {
            Padding = new Thickness(28, 9, 0, 9),
            AutomationId = "slBack",
            HorizontalOptions = LayoutOptions.Start,
            IsVisible = true,
            Spacing = 0,
            VerticalOptions = LayoutOptions.Fill
        };
        Grid.SetColumn(backLayout, 0);
        var backTap = new TapGestureRecognizer();
        backTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(SelectedGroupMembersViewModel.GoBackCmdCommand));
        backLayout.GestureRecognizers.Add(backTap);

        var backImage = new SvgCachedImage
        {
            AutomationId = "btnBack",
            HeightRequest = 20,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            WidthRequest = 12.5
        };
        backImage.SetValue(CachedImage.AspectProperty, Aspect.AspectFit);
        backImage.SetValue(CachedImage.SourceProperty, ImageFrom("chevron_left"));
        backLayout.Children.Add(backImage);
        headerGrid.Children.Add(backLayout);

        var titleLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Center,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(titleLabel, 1);
        SetResource(titleLabel, StyleProperty, "H4");
        titleLabel.SetValue(Label.TextProperty, Translate("SelectedMembers"));
        headerGrid.Children.Add(titleLabel);

        var createLabel = new Label
        {
            Padding = new Thickness(0, 0, 15, 0),
            FontAttributes = FontAttributes.Bold,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(createLabel, 2);
        createLabel.SetBinding(IsEnabledProperty, nameof(SelectedGroupMembersViewModel.IsCreateOrSaveEnabled));
        SetResource(createLabel, StyleProperty, "Body_Regular_Gray300");
        createLabel.SetValue(Label.TextProperty, Translate("Create"));

        var createTap = new TapGestureRecognizer();
        createTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(SelectedGroupMembersViewModel.CreateOrSaveCommand));
        createLabel.GestureRecognizers.Add(createTap);

        createLabel.Triggers.Add(new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsCreateOrSaveEnabled"),
            Value = "true",
            Setters = { new Setter { Property = Label.TextColorProperty, Value = FindResource("info-default") } }
        });
        createLabel.Triggers.Add(new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsCreateOrSaveEnabled"),
            Value = "false",
            Setters = { new Setter { Property = Label.TextColorProperty, Value = FindResource("fg-disabled") } }
        });
        createLabel.Triggers.Add(new DataTrigger(typeof(Label))
        {
            Binding = new Binding("IsEditing"),
            Value = "true",
            Setters = { new Setter { Property = Label.TextProperty, Value = Translate("Save") } }
        });
        headerGrid.Children.Add(createLabel);
        pageLayout.Children.Add(headerGrid);

        var headerSeparator = new BoxView { HeightRequest = 2 };
        SetResource(headerSeparator, StyleProperty, "Gray_Separator");
        pageLayout.Children.Add(headerSeparator);

        // Content
        var contentLayout = new StackLayout
        {
            Margin = 0,
            Padding = 0,
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand
        };
        SetResource(contentLayout, BackgroundColorProperty, "White");

        var searchLayout = new StackLayout
        {
            Margin = new Thickness(20, 6),
            Padding = 0
        };
        SearchEntry = new SharedControls.SearchEntry
        {
            Margin = 0,
            AutomationId = "searchEntry",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SearchEntry.SetValue(Entry.PlaceholderProperty, Translate("SearchEmployee"));
        SetResource(SearchEntry, StyleProperty, "Entry_Regular");

        var searchBehavior = new EventToCommandBehavior
        {
            Converter = (IValueConverter)FindResource("TextChangedConverter")
        };
        searchBehavior.SetBinding(EventToCommandBehavior.CommandProperty, nameof(SelectedGroupMembersViewModel.SearchTextChangedCommand));
        searchBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
        SearchEntry.Behaviors.Add(searchBehavior);
        searchLayout.Children.Add(SearchEntry);
        contentLayout.Children.Add(searchLayout);

        var searchSeparator = new BoxView { HeightRequest = 2 };
        SetResource(searchSeparator, StyleProperty, "Gray_Separator");
        contentLayout.Children.Add(searchSeparator);

        slDirectReport = new StackLayout
        {
            Margin = new Thickness(24, 18),
            AutomationId = "slDirectReport",
            Orientation = StackOrientation.Horizontal
        };
        SetResource(slDirectReport, BackgroundColorProperty, "White");
        slDirectReport.SetBinding(IsVisibleProperty, new Binding(
            nameof(SelectedGroupMembersViewModel.DirectReportMembers),
            converter: (IValueConverter)FindResource("InverseIsEmptyListToBoolConverter")));

        var directReportTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        directReportTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DirectReportTappedCommand", source: vwSelectedGroupMembers));
        slDirectReport.GestureRecognizers.Add(directReportTap);

        lblDirectReport = new Label
        {
            AutomationId = "lblDirectReport",
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        SetResource(lblDirectReport, StyleProperty, "Body_Regular");
        lblDirectReport.SetValue(Label.TextProperty, Translate("MyDirectReport"));
        slDirectReport.Children.Add(lblDirectReport);

        var directReportCheckbox = new SvgCachedImage
        {
            Margin = new Thickness(0, 1),
            AutomationId = "svgCheckbox",
            HeightRequest = 20,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 20
        };
        directReportCheckbox.Triggers.Add(new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("IsDirectReportSelected"),
            Value = "true",
            Setters = { new Setter { Property = CachedImage.SourceProperty, Value = ImageFrom("checkbox_checked") } }
        });
        directReportCheckbox.Triggers.Add(new DataTrigger(typeof(SvgCachedImage))
        {
            Binding = new Binding("IsDirectReportSelected"),
            Value = "false",
            Setters = { new Setter { Property = CachedImage.SourceProperty, Value = ImageFrom("checkbox_unchecked") } }
        });
        slDirectReport.Children.Add(directReportCheckbox);
        contentLayout.Children.Add(slDirectReport);

        var directReportSeparator = new BoxView { HeightRequest = 2 };
        directReportSeparator.SetBinding(IsVisibleProperty, new Binding(
            nameof(SelectedGroupMembersViewModel.DirectReportMembers),
            converter: (IValueConverter)FindResource("InverseIsEmptyListToBoolConverter")));
        SetResource(directReportSeparator, StyleProperty, "Gray_Separator");
        contentLayout.Children.Add(directReportSeparator);

        lvGroupMembers = new CollectionView
        {
            Margin = 0,
            AutomationId = "slGroupMembers",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.StartAndExpand,
            VerticalScrollBarVisibility = ScrollBarVisibility.Never
        };
        AutomationProperties.SetIsInAccessibleTree(lvGroupMembers, false);
        SetResource(lvGroupMembers, BackgroundColorProperty, "White");
        lvGroupMembers.SetBinding(IsVisibleProperty, new Binding(
            nameof(SelectedGroupMembersViewModel.HasNoSearchResults),
            converter: (IValueConverter)FindResource("InverseBoolConverter")));
        lvGroupMembers.SetBinding(ItemsView.ItemsSourceProperty, nameof(SelectedGroupMembersViewModel.GroupMembers));
        lvGroupMembers.ItemTemplate = new DataTemplate(new MemberRowTemplate { root = this }.LoadDataTemplate);
        contentLayout.Children.Add(lvGroupMembers);

        var noResultsLabel = new Label
        {
            Margin = new Thickness(0, 10, 0, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        noResultsLabel.SetBinding(IsVisibleProperty, nameof(SelectedGroupMembersViewModel.HasNoSearchResults));
        SetResource(noResultsLabel, StyleProperty, "Body_Regular");
        noResultsLabel.SetValue(Label.TextProperty, Translate("NoSearchResults"));
        contentLayout.Children.Add(noResultsLabel);

        pageLayout.Children.Add(contentLayout);

        var rootLayout = new StackLayout();
        rootLayout.Children.Add(pageLayout);
        Content = rootLayout;
    }

    /// <summary>
    /// Page resources win over application resources. A key found in neither throws.
    /// </summary>
    private object FindResource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

    /// <summary>
    /// The value is copied in once, so later changes to that resource are not picked up.
    /// </summary>
    private void SetResource(BindableObject target, BindableProperty property, string key) =>
        target.SetValue(property, FindResource(key));

    /// <summary>
    /// Passes a null service provider, so the text is resolved once when the page is built.
    /// </summary>
    private static object Translate(string key) =>
        ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);

    /// <summary>
    /// Turns an image name into a source the way a string attribute in XAML would.
    /// </summary>
    private static object ImageFrom(string name) =>
        new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(name);
}
