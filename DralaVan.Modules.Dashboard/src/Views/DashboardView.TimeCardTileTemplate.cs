/*
 * Builds the dashboard's time-card tile in code and wires the dashboard page to its view model.
 * LoadDataTemplate assembles a StackLayout holding a header, a divider, a loading tile, a
 * recent-punch grid, an offline-punch sync panel and an add-pay-item section, and the helper
 * methods that build each part register their named elements in one shared name scope. Data
 * triggers on the bound "AppFeature" value switch margins and visibility between the
 * "OfflinePunch" and "TimeCard" cases. A tap on the tile runs TappedOnTileCommand from the
 * enclosing DashboardView's binding context and passes the tile's own item as the parameter.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using FFImageLoading.Maui;
using DralaVan.Modules.Dashboard.Controls;
using DralaVan.Modules.Dashboard.Extensions;
using DralaVan.Modules.Dashboard.ViewModels;
using DralaVan.Shared.Enums;
using DralaVan.Shared.Events.TimeCard;

namespace DralaVan.Modules.Dashboard.Views;

public partial class DashboardView
{
    /// <summary>
    /// The view model created in the constructor is stored here and is also the binding context, so
    /// the lifecycle calls below reach the same object the bindings read.
    /// </summary>
    private DashboardViewModel _viewModel;
    
    public DashboardView()
    {
        InitializeComponent();
        _viewModel = new DashboardViewModel();
        // The binding context is set after InitializeComponent, so the elements created there get
        // the view model through binding-context inheritance.
        BindingContext = _viewModel;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // The returned task is discarded, so OnAppearing returns without waiting for the view
        // model's appearing work to finish.
        _ = _viewModel.OnAppearingAsync();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Leaving the page is reported to the view model as a Background lifecycle event.
        _viewModel.OnLifeCycleEvent(LifeCycleEvents.Background);
    }

    private sealed partial class TimeCardTileTemplate
    {
        internal object LoadDataTemplate()
        {
            // All helpers below share this one scope, so every name registered across the tile
            // must be distinct within it.
            INameScope nameScope = new NameScope();

            var timeCardTile = new StackLayout
            {
                Margin = new Thickness(16, 1, 15, 0),
                AutomationId = "slTimeCardTile"
            };
            // Attaching the scope to the root lets name lookups made from inside the tile resolve
            // against the names registered here.
            NameScope.SetNameScope(timeCardTile, nameScope);
            RegisterName(nameScope, "slTimeCardTile", timeCardTile);
            // A dynamic resource follows the "White" entry if it changes at runtime, unlike a
            // value read once.
            timeCardTile.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            timeCardTile.SetBinding(VisualElement.IsVisibleProperty, "ShowTile");

            var tapGesture = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The relative source walks up the visual tree to the nearest DashboardView, so the
            // command comes from the page's view model and not from the tile's item.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.TappedOnTileCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(DashboardView))));
            // The "." path passes the tile's own binding context as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            timeCardTile.GestureRecognizers.Add(tapGesture);

            // With no matching AppFeature, the initial margin stays. "OfflinePunch" sets the same
            // value, with a top margin of 1. "TimeCard" raises the top margin to 15.
            timeCardTile.Triggers.Add(CreateDataTrigger(typeof(StackLayout), "OfflinePunch", View.MarginProperty, new Thickness(16, 1, 15, 0)));
            timeCardTile.Triggers.Add(CreateDataTrigger(typeof(StackLayout), "TimeCard", View.MarginProperty, new Thickness(16, 15, 15, 0)));

            var header = new DashboardHeader { IsVisible = true };
            // The header starts visible and is hidden only when AppFeature is "OfflinePunch".
            header.Triggers.Add(CreateDataTrigger(typeof(DashboardHeader), "OfflinePunch", VisualElement.IsVisibleProperty, false));
            header.Triggers.Add(CreateDataTrigger(typeof(DashboardHeader), "TimeCard", VisualElement.IsVisibleProperty, true));
            timeCardTile.Children.Add(header);

            var tilePartition = new BoxView { HeightRequest = 1 };
            RegisterName(nameScope, "tilePartition", tilePartition);
            tilePartition.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray100");
            timeCardTile.Children.Add(tilePartition);

            // The loading tile gets no bindings here and inherits the tile's binding context.
            timeCardTile.Children.Add(new DashboardLoadingTile());

            // Children stack in the order they are added, so the punch grid, the offline panel and
            // the add-pay-item section appear in that order below the loading tile.
            timeCardTile.Children.Add(CreateRecentPunchGrid(nameScope));
            timeCardTile.Children.Add(CreateOfflinePunchLayout(nameScope));
            timeCardTile.Children.Add(CreateAddPayItemLayout(nameScope));

            return timeCardTile;
        }

        private static Grid CreateRecentPunchGrid(INameScope nameScope)
        {
            // Two columns, a fixed 12 for the status icon and a star column for the text, over an
            // auto-height row and a fixed 60-unit row for the button.
            var gridRecentPunch = new Grid
            {
                Margin = new Thickness(16),
                AutomationId = "gridRecentPunch"
            };
            RegisterName(nameScope, "gridRecentPunch", gridRecentPunch);
            Grid.SetRow(gridRecentPunch, 4);
            Grid.SetColumnSpan(gridRecentPunch, 6);
            gridRecentPunch.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
            gridRecentPunch.SetBinding(VisualElement.IsVisibleProperty, "ShowPunchWidget");
            gridRecentPunch.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(12)));
            gridRecentPunch.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            gridRecentPunch.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            gridRecentPunch.RowDefinitions.Add(new RowDefinition(new GridLength(60)));

            var imgPunchStatus = new Image
            {
                Margin = new Thickness(0, 0, 0, 8),
                AutomationId = "imgPunchStatus"
            };
            RegisterName(nameScope, "imgPunchStatus", imgPunchStatus);
            Grid.SetRow(imgPunchStatus, 0);
            Grid.SetColumn(imgPunchStatus, 0);
            // Visibility comes from PunchRow1 through a converter looked up in application
            // resources. If the lookup finds nothing, the converter is null and the binding uses
            // no conversion.
            imgPunchStatus.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("PunchRow1", converter: (IValueConverter)FindResource("InverseIsNullOrEmptyToBoolConverter")));
            imgPunchStatus.SetBinding(Image.SourceProperty, "ImagePunchStatus");
            gridRecentPunch.Children.Add(imgPunchStatus);

            var lblPunchRow1 = new Label
            {
                Margin = new Thickness(0, 0, 0, 8),
                Padding = new Thickness(5, 0, 0, 0),
                AutomationId = "lblPunchRow1"
            };
            RegisterName(nameScope, "lblPunchRow1", lblPunchRow1);
            Grid.SetRow(lblPunchRow1, 0);
            Grid.SetColumn(lblPunchRow1, 1);
            lblPunchRow1.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("PunchRow1", converter: (IValueConverter)FindResource("InverseIsNullOrEmptyToBoolConverter")));
            lblPunchRow1.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            lblPunchRow1.SetBinding(Label.TextProperty, "PunchRow1");
            gridRecentPunch.Children.Add(lblPunchRow1);

            var btnButton1 = new Button
            {
                Margin = new Thickness(0, 5, 0, 0),
                AutomationId = "btnButton1"
            };
            RegisterName(nameScope, "btnButton1", btnButton1);
            Grid.SetRow(btnButton1, 1);
            Grid.SetColumn(btnButton1, 0);
            // The button sits on the second row and spans both columns, so it takes the full width
            // of the grid.
            Grid.SetColumnSpan(btnButton1, 2);
            btnButton1.SetBinding(Button.CommandProperty, "ButtonCommand1");
            btnButton1.SetBinding(VisualElement.IsEnabledProperty, "IsPunchEnabled");
            btnButton1.SetDynamicResource(VisualElement.StyleProperty, "PrimaryButton");
            btnButton1.SetBinding(Button.TextProperty, "PunchButtonText");
            gridRecentPunch.Children.Add(btnButton1);

            return gridRecentPunch;
        }

        private static StackLayout CreateOfflinePunchLayout(INameScope nameScope)
        {
            var offlinePunchLayout = new StackLayout
            {
                Margin = new Thickness(16),
                AutomationId = "slOfflinePunch",
                Spacing = 10
            };
            Grid.SetRow(offlinePunchLayout, 1);
            Grid.SetRowSpan(offlinePunchLayout, 3);
            Grid.SetColumn(offlinePunchLayout, 0);
            Grid.SetColumnSpan(offlinePunchLayout, 6);
            offlinePunchLayout.SetBinding(VisualElement.IsVisibleProperty, "ShowOfflinePunchWidget");

            var offlinePunchSubTitle = new Label
            {
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = TextAlignment.Center
            };
            RegisterName(nameScope, "offlinePunchSubTitle", offlinePunchSubTitle);
            // The automation id is derived from Title. For example, a Title of "Sync" gives
            // "Tile_subTitle_Sync".
            offlinePunchSubTitle.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "Tile_subTitle_{0}"));
            offlinePunchSubTitle.SetDynamicResource(VisualElement.StyleProperty, "Body_Medium_Blue400");
            offlinePunchSubTitle.SetBinding(Label.TextProperty, "Title");
            offlinePunchLayout.Children.Add(offlinePunchSubTitle);

            // A horizontal row holds the spinner, the result icon and the message in that order.
            var syncStatusLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

            var syncingImage = new SvgCachedImage
            {
                Margin = new Thickness(0, 5),
                HeightRequest = 15,
                WidthRequest = 15
            };
            // The spinner is bound directly to PunchesSyncing, while the result icon below is
            // bound through an inverting converter, so the two take turns.
            syncingImage.SetBinding(VisualElement.IsVisibleProperty, "PunchesSyncing");
            syncingImage.SetValue(CachedImage.SourceProperty, ConvertImageSource("spinner"));
            syncStatusLayout.Children.Add(syncingImage);

            var syncResultImage = new SvgCachedImage
            {
                Margin = new Thickness(0, 5),
                HeightRequest = 15,
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 15
            };
            syncResultImage.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("PunchesSyncing", converter: (IValueConverter)FindResource("InverseBoolConverter")));
            // The icon shows a warning image when HasPendingOfflinePunches matches "true" and a
            // check image when it matches "false". If neither matches, no source is set.
            syncResultImage.Triggers.Add(CreateDataTrigger(typeof(SvgCachedImage), "HasPendingOfflinePunches", "true",
                CachedImage.SourceProperty, ConvertImageSource("warning_yellow")));
            syncResultImage.Triggers.Add(CreateDataTrigger(typeof(SvgCachedImage), "HasPendingOfflinePunches", "false",
                CachedImage.SourceProperty, ConvertImageSource("check_green")));
            syncStatusLayout.Children.Add(syncResultImage);

            var lblPunchSync = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            RegisterName(nameScope, "lblPunchSync", lblPunchSync);
            lblPunchSync.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
            var formattedText = new FormattedString();
            // The fixed leading space separates the bound message from the icon before it.
            formattedText.Spans.Add(new Span { Text = " " });
            var messageSpan = new Span();
            messageSpan.SetBinding(Span.TextProperty, "OfflinePunchesMessage");
            formattedText.Spans.Add(messageSpan);
            lblPunchSync.FormattedText = formattedText;
            syncStatusLayout.Children.Add(lblPunchSync);

            offlinePunchLayout.Children.Add(syncStatusLayout);

            return offlinePunchLayout;
        }

        private static StackLayout CreateAddPayItemLayout(INameScope nameScope)
        {
            // The section starts hidden and is shown only when AppFeature is "TimeCard".
            var addPayItemLayout = new StackLayout { IsVisible = false };
            addPayItemLayout.Triggers.Add(CreateDataTrigger(typeof(StackLayout), "OfflinePunch", VisualElement.IsVisibleProperty, false));
            addPayItemLayout.Triggers.Add(CreateDataTrigger(typeof(StackLayout), "TimeCard", VisualElement.IsVisibleProperty, true));

            var btnAddPayItem = new Button
            {
                Margin = new Thickness(16, 5, 16, 16),
                AutomationId = "btnAddPayItem",
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            RegisterName(nameScope, "btnAddPayItem", btnAddPayItem);
            Grid.SetRow(btnAddPayItem, 5);
            Grid.SetColumnSpan(btnAddPayItem, 6);
            btnAddPayItem.SetBinding(Button.CommandProperty, "AddPayItemCommand");
            // The button is visible only when HasAddPayItemVisible is true and its
            // hidden-by-default parent has also been shown.
            btnAddPayItem.SetBinding(VisualElement.IsVisibleProperty, "HasAddPayItemVisible");
            btnAddPayItem.SetDynamicResource(VisualElement.StyleProperty, "SecondaryButton");
            // The markup extension is evaluated once here with no service provider, so the
            // translated text is fixed when the tile is built.
            btnAddPayItem.SetValue(Button.TextProperty,
                ((IMarkupExtension)new TranslateResourceExtension { Text = "AddPayItem" }).ProvideValue(null));
            addPayItemLayout.Children.Add(btnAddPayItem);

            return addPayItemLayout;
        }

        private static DataTrigger CreateDataTrigger(Type targetType, string appFeature, BindableProperty property, object value)
        {
            // Fixes the binding path to "AppFeature", so callers give only the feature value to
            // match.
            return CreateDataTrigger(targetType, "AppFeature", appFeature, property, value);
        }

        /// <summary>
        /// Builds a trigger with a single setter that applies value to property while the bound
        /// path equals triggerValue.
        /// </summary>
        private static DataTrigger CreateDataTrigger(Type targetType, string path, object triggerValue, BindableProperty property, object value)
        {
            var trigger = new DataTrigger(targetType)
            {
                Binding = new Binding(path),
                Value = triggerValue
            };
            trigger.Setters.Add(new Setter { Property = property, Value = value });
            return trigger;
        }

        private static object ConvertImageSource(string source)
        {
            // Turns an image name into an FFImageLoading source, using a new converter on each
            // call.
            return new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString(source);
        }

        private static void RegisterName(INameScope nameScope, string name, Element element)
        {
            // Besides registering the name, the element's StyleId is set to that name if it has
            // none. An existing StyleId is kept.
            nameScope.RegisterName(name, element);
            if (element.StyleId == null)
            {
                element.StyleId = name;
            }
        }

        private static object FindResource(string key)
        {
            // Returns null when there is no current Application or when the key is not in its
            // resources. Callers pass that null on as a binding converter.
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
        }
    }
}
