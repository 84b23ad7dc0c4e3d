/*
 * Builds the expense dashboard page in code and binds each control, by name, to properties and
 * commands of the injected view model. The constructor builds the control tree, sets the view
 * model as binding context and hands it the page's navigation. Navigating to the page then calls
 * the view model's OnNavigatedTo. HasMenuItems shows either the retry and loading layout or the
 * refreshable menu, never both. The back button consults RetryRefreshPopup, which reads the
 * current Shell page's view model.
 */
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Handlers;
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Modules.Expense.Helpers;
using DralaVan.Modules.Expense.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Helpers;
using DralaVan.Shared.ViewModels;

namespace DralaVan.Modules.Expense.Views;

public partial class Expense : ContentPage
{
    private readonly ExpenseViewModel vm;

    /// <summary>
    /// Holds the page itself, so item templates, whose binding context is a single menu entry, can
    /// still reach the page's view model commands.
    /// </summary>
    private Expense vwExpense;
    private RefreshView refreshMenu;
    private FFImageLoading.Maui.SvgCachedImage iconTakephoto;
    private Label lblUploadSuccessSuccessReport;

    public Expense(ExpenseViewModel vm)
    {
        InitializeComponent();
        // The view model is stored before binding so the back-button handler can query its state.
        BindingContext = this.vm = vm;
        // Gives the view model this page's navigation stack.
        vm.Navigation = Navigation;
    }

    /// <summary>
    /// Returning true consumes the back press, so while the menu is visible it only hides popups
    /// and never leaves the page. A displayed retry popup falls through to the default handling
    /// instead.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (RetryRefreshPopup.IsDisplayed())
            return base.OnBackButtonPressed();

        if (vm.HasMenuItems)
        {
            if (vm.HidePopUpsCommand.CanExecute(null))
                vm.HidePopUpsCommand.Execute(null);

            return true;
        }

        // With no menu items, returning false leaves the back press to default handling.
        return false;
    }

    /// <summary>
    /// This override is async void, so its caller does not await the view model's OnNavigatedTo,
    /// which starts only after the base handler has run.
    /// </summary>
    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
        await vm.OnNavigatedTo();
    }

    /// <summary>
    /// The Header_Label style is put into page resources before any template runs, so the menu-item
    /// lookups of that key find it.
    /// </summary>
    private void InitializeComponent()
    {
        vwExpense = this;

        var headerLabelStyle = new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontFamilyProperty, Value = "Inter-Bold" },
                new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                new Setter { Property = Label.FontSizeProperty, Value = 16d },
                new Setter { Property = Label.TextColorProperty, Value = FindResource("fg-default") }
            }
        };
        Resources = new ResourceDictionary { { "Header_Label", headerLabelStyle } };

        BackgroundColor = (Color)FindResource("Gray100");
        Shell.SetNavBarIsVisible(this, false);
        Shell.SetTabBarIsVisible(this, true);

        var header = new PageHeader();
        header.SetValue(PageHeader.PageTitleProperty, Translate("Expenses"));

        var retryLoadingView = new RetryLoadingView { AutomationId = "RefreshObj" };
        retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("ExpenseDashboarRefreshError"));
        retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingExpenseDashboard"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataHeaderTextProperty, Translate("ExpenseDashboarNotAvailableHeader"));
        retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("ExpenseDashboarNotAvailableDetail"));
        retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");

        var expenseLayout = new StackLayout
        {
            AutomationId = "slExpense",
            Padding = new Thickness(0),
            Spacing = 0,
            VerticalOptions = LayoutOptions.FillAndExpand,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = (Color)FindResource("Gray100"),
            Children = { retryLoadingView }
        };
        expenseLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("HasMenuItems", converter: (IValueConverter)FindResource("InverseBoolConverter")));

        var addReceiptButton = new Button
        {
            AutomationId = "btnAddReceipt",
            Style = (Style)FindResource("PrimaryButton")
        };
        addReceiptButton.SetValue(Button.TextProperty, Translate("AddReceipt"));
        addReceiptButton.SetBinding(Button.CommandProperty, "AddReceiptCommand");

        var createReportButton = new Button
        {
            AutomationId = "btnCreateReport",
            Padding = new Thickness(0),
            Style = (Style)FindResource("SecondaryButton"),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        createReportButton.SetBinding(Button.CommandProperty, "CreateReportCommand");
        createReportButton.SetValue(Button.TextProperty, Translate("CreateReport"));

        var createExpenseButton = new Button
        {
            AutomationId = "btnCreateExpense",
            Padding = new Thickness(0),
            Style = (Style)FindResource("SecondaryButton"),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        createExpenseButton.SetBinding(Button.CommandProperty, "CreateExpenseCommand");
        createExpenseButton.SetValue(Button.TextProperty, Translate("CreateExpense"));

        var createButtonsLayout = new StackLayout
        {
            AutomationId = "slCreateButtons",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Spacing = 10,
            Orientation = StackOrientation.Horizontal,
            Children = { createReportButton, createExpenseButton }
        };

        var buttonsLayout = new StackLayout
        {
            Spacing = 10,
            Margin = new Thickness(24, 16),
            Children = { addReceiptButton, createButtonsLayout }
        };

        var menuList = new CollectionView
        {
            AutomationId = "lvExpenseMenu",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            SelectionMode = SelectionMode.None,
            ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems,
            BackgroundColor = (Color)FindResource("Gray100"),
            ItemTemplate = new DataTemplate(LoadMenuItemTemplate)
        };
        menuList.SetBinding(ItemsView.ItemsSourceProperty, "MenuItems");

        refreshMenu = new RefreshView
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Content = new StackLayout { Children = { buttonsLayout, menuList } }
        };
        refreshMenu.SetBinding(VisualElement.IsVisibleProperty, "HasMenuItems");
        refreshMenu.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");
        refreshMenu.SetBinding(RefreshView.CommandProperty, "RefreshCommand");

        iconTakephoto = new FFImageLoading.Maui.SvgCachedImage
        {
            AutomationId = "iconTakePhoto",
            WidthRequest = 16,
            HeightRequest = 14,
            VerticalOptions = LayoutOptions.Start,
            Margin = new Thickness(0, 5, 0, 0),
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        iconTakephoto.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty,
            new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("check_green"));

        lblUploadSuccessSuccessReport = new Label
        {
            AutomationId = "lblUploadSuccessReceipt",
            VerticalOptions = LayoutOptions.Center,
            TextColor = (Color)FindResource("White"),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            Style = (Style)FindResource("Body_Regular")
        };
        lblUploadSuccessSuccessReport.SetBinding(Label.TextProperty, "UploadPhotoSuccessMessage");

        var uploadSuccessLayout = new StackLayout
        {
            AutomationId = "slIsReceiptUploadSuccess",
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.EndAndExpand,
            Orientation = StackOrientation.Horizontal,
            Padding = new Thickness(10),
            BackgroundColor = (Color)FindResource("Green300"),
            Children = { iconTakephoto, lblUploadSuccessSuccessReport }
        };
        uploadSuccessLayout.SetBinding(VisualElement.IsVisibleProperty, "IsReceiptUploadSuccessStatusMessageVisible");

        Content = new StackLayout
        {
            Spacing = 0,
            Children = { header, expenseLayout, refreshMenu, uploadSuccessLayout }
        };
    }

    /// <summary>One menu entry: its name, description and badge, a chevron, and a separator; a tap runs ExpenseReportsCommand.</summary>
    private object LoadMenuItemTemplate()
    {
        var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
        // The binding source is the page, so this path reaches the view model's command rather
        // than a property of the menu item.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ExpenseReportsCommand", source: vwExpense));
        // The path "." passes the tapped menu item itself as the command parameter.
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

        var name = new Label { AutomationId = "lblExpenseMenuItem", Style = (Style)FindResource("Header_Label") };
        name.SetBinding(Label.TextProperty, "DisplayName");
        var description = new Label { AutomationId = "lblDescription", Style = (Style)FindResource("Tag") };
        description.SetBinding(Label.TextProperty, "Description");
        var badge = new Label { AutomationId = "lblBadgeCount", Style = (Style)FindResource("Body_Regular"), TextColor = (Color)FindResource("Red400") };
        badge.SetBinding(Label.TextProperty, "BadgeCountText");
        badge.SetBinding(VisualElement.IsVisibleProperty, "ShowBadgeCount");

        var texts = new VerticalStackLayout { Spacing = 4, Children = { name, description, badge } };
        var chevron = new FFImageLoading.Maui.SvgCachedImage
        {
            AutomationId = "imgChevronTasks", WidthRequest = 9, HeightRequest = 15, Margin = new Thickness(20, 0, 0, 0),
            HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.Center,
            Source = "chevron_right"
        };
        // The star column gives the texts the remaining width, and the auto column is sized to the
        // chevron.
        var item = new Grid { AutomationId = "gridExpenseMenuItem", Margin = new Thickness(24, 16), ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        item.GestureRecognizers.Add(tap);
        item.Add(texts, 0);
        item.Add(chevron, 1);

        var separator = new BoxView { Style = (Style)FindResource("Gray_Separator"), HeightRequest = 2 };
        // The first row holds the item and the second holds the separator, 2 units high, below it.
        var row = new Grid { AutomationId = "slExpenMenu", BackgroundColor = (Color)FindResource("White"), RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) } };
        row.Add(item, 0, 0);
        row.Add(separator, 0, 1);
        return row;
    }

    private object FindResource(string key)
    {
        // Page resources are checked before application resources, so a page key like
        // "Header_Label" overrides an app-wide one. A key found in neither yields null, which the
        // casts at the call sites pass on.
        if (Resources.TryGetValue(key, out var value))
            return value;

        // Application.Current is checked because it can be null, and then the lookup yields null.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }

    private static object Translate(string key)
    {
        // Runs the translation markup extension outside XAML with no service provider and returns
        // its value.
        return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
    }
}

/// <summary>The retry popup a page shows when its load failed (its view model's RefreshObj asks for a refresh).</summary>
internal static class RetryRefreshPopup
{
    /// <summary>
    /// This is true only when every link in the chain is non-null and DataRefresh is true. A page
    /// whose context is not a ViewModelBase yields false.
    /// </summary>
    public static bool IsDisplayed() =>
        (Shell.Current?.CurrentPage?.BindingContext as ViewModelBase)?.RefreshObj?.DataRefresh == true;
}
