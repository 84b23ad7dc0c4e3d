/*
 * Builds the vendor search page in code: a header with back button, search entry and clear icon,
 * an "Add <search text>" row shown while there are no search results, a loading or retry view, and
 * a results list. Each tapped result is passed to the page's binding-context vendor command.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.Extensions;
using DralaVan.Shared.Behaviors;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Expense.Views
{
    public partial class ExpenseVendors : ContentPage
    {
        /// <summary>
        /// vmVendorPage is set first so each item template can bind through the page to its current
        /// BindingContext.
        /// </summary>
        [MemberNotNull(nameof(vmVendorPage))]
        [MemberNotNull(nameof(slSearchBack))]
        [MemberNotNull(nameof(hdrSearchEntry))]
        [MemberNotNull(nameof(hdrClearIcon))]
        [MemberNotNull(nameof(headerPartition))]
        [MemberNotNull(nameof(lvSearchResults))]
        private void InitializeComponent()
        {
            vmVendorPage = this;
            if (StyleId == null) StyleId = "vmVendorPage";
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, true);

            // Search header
            var backTap = new TapGestureRecognizer();
            backTap.SetBinding(TapGestureRecognizer.CommandProperty, "GoBackCommand");

            var backImage = new FFImageLoading.Maui.SvgCachedImage
            {
                HeightRequest = 15,
                WidthRequest = 9,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                AutomationId = "btnBack"
            };
            backImage.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Aspect.AspectFit);
            backImage.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_left"));

            slSearchBack = new StackLayout
            {
                StyleId = "slSearchBack",
                AutomationId = "slBack",
                Padding = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            slSearchBack.GestureRecognizers.Add(backTap);
            slSearchBack.Children.Add(backImage);

            var searchTextChangedBehavior = new EventToCommandBehavior
            {
                Converter = (IValueConverter)FindStaticResource("TextChangedConverter")
            };
            searchTextChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "SearchTextChangedCommand");
            searchTextChangedBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");

            hdrSearchEntry = new SearchEntry
            {
                StyleId = "hdrSearchEntry",
                AutomationId = "searchEntry",
                IsVisible = true,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            hdrSearchEntry.SetValue(VisualElement.StyleProperty, FindStaticResource("Placeholder"));
            hdrSearchEntry.SetBinding(Entry.TextProperty, "SearchText");
            hdrSearchEntry.SetValue(Entry.PlaceholderProperty, Translate("EnterVendorName"));
            hdrSearchEntry.Behaviors.Add(searchTextChangedBehavior);

            var clearTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            clearTap.SetBinding(TapGestureRecognizer.CommandProperty, "ClearSearchTextCommand");

            hdrClearIcon = new FFImageLoading.Maui.SvgCachedImage
            {
                StyleId = "hdrClearIcon",
                AutomationId = "clearIcon",
                IsVisible = true,
                HeightRequest = 16,
                WidthRequest = 16,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            hdrClearIcon.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Aspect.AspectFit);
            hdrClearIcon.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("close_clear"));
            hdrClearIcon.GestureRecognizers.Add(clearTap);

            var searchHeader = new Grid
            {
                Padding = new Thickness(15),
                AutomationId = "gridSearchHeader",
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(84, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) }
                }
            };
            searchHeader.Add(slSearchBack, 0);
            searchHeader.Add(hdrSearchEntry, 1);
            searchHeader.Add(hdrClearIcon, 2);

            headerPartition = new BoxView
            {
                StyleId = "headerPartition",
                HeightRequest = 2
            };
            headerPartition.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("Gray100"));

            // "Add <search text>" row
            var addSpan = new Span { FontSize = 16 };
            addSpan.SetValue(Span.TextProperty, Translate("Add"));
            addSpan.SetValue(Span.TextColorProperty, FindStaticResource("Blue400"));

            var spaceSpan = new Span { Text = " " };

            var searchTextSpan = new Span
            {
                FontSize = 16,
                FontAttributes = FontAttributes.Bold
            };
            searchTextSpan.SetBinding(Span.TextProperty, "SearchText");
            searchTextSpan.SetValue(Span.TextColorProperty, FindStaticResource("Blue400"));

            var addTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            addTap.SetBinding(TapGestureRecognizer.CommandProperty, "AddTappedCommand");

            var lblAdd = new Label
            {
                AutomationId = "lblAdd",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FormattedText = new FormattedString
                {
                    Spans = { addSpan, spaceSpan, searchTextSpan }
                }
            };
            lblAdd.SetValue(VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
            lblAdd.GestureRecognizers.Add(addTap);

            var addLayout = new StackLayout
            {
                AutomationId = "slExpensesIcon",
                Padding = new Thickness(8, 10, 0, 10),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            addLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSearchResults", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));
            addLayout.Children.Add(lblAdd);

            var addSeparator = new BoxView
            {
                Margin = new Thickness(6, 0)
            };
            addSeparator.SetValue(VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
            addSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSearchResults", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));

            // Loading / error / no data state
            var retryLoadingView = new RetryLoadingView
            {
                AutomationId = "RefreshObj"
            };
            retryLoadingView.SetValue(RetryLoadingView.ErrorTextProperty, Translate("VendorsRefreshError"));
            retryLoadingView.SetValue(RetryLoadingView.LoadingTextProperty, Translate("LoadingVendors"));
            retryLoadingView.SetValue(RetryLoadingView.NoDataTextProperty, Translate("VendorsNoDataFound"));
            retryLoadingView.SetBinding(RetryLoadingView.RefreshObjectProperty, "RefreshObj");

            var vendorsLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Spacing = 0,
                AutomationId = "slVendors",
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            vendorsLayout.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("White"));
            vendorsLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasVendors", converter: (IValueConverter)FindStaticResource("InverseBoolConverter")));
            vendorsLayout.Children.Add(retryLoadingView);

            // Search results
            var vendorTemplate = new DataTemplate(() =>
            {
                var vendorTap = new TapGestureRecognizer();
                vendorTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.VendorNameTappedCommand", source: vmVendorPage));
                vendorTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

                var lblVendorName = new Label
                {
                    AutomationId = "lblVendorName",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Margin = new Thickness(0)
                };
                lblVendorName.SetBinding(Label.TextProperty, ".");
                lblVendorName.GestureRecognizers.Add(vendorTap);

                var vendorGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.9, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(100, GridUnitType.Star) }
                    }
                };
                vendorGrid.Add(lblVendorName, 0);
                return vendorGrid;
            });

            lvSearchResults = new CollectionView
            {
                StyleId = "lvSearchResults",
                Margin = new Thickness(0),
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                AutomationId = "lvSearchResults",
                ItemTemplate = vendorTemplate
            };
            AutomationProperties.SetIsInAccessibleTree(lvSearchResults, false);
            lvSearchResults.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("White"));
            lvSearchResults.SetBinding(ItemsView.ItemsSourceProperty, "SearchResults");
            lvSearchResults.SetBinding(VisualElement.IsVisibleProperty, new Binding("SearchResults", converter: (IValueConverter)FindStaticResource("InverseIsEmptyListToBoolConverter")));

            var vendorsContent = new StackLayout
            {
                Padding = new Thickness(10, 5, 10, 10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                AutomationId = "slExpenseVendors"
            };
            vendorsContent.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("White"));
            vendorsContent.Children.Add(addLayout);
            vendorsContent.Children.Add(addSeparator);
            vendorsContent.Children.Add(vendorsLayout);
            vendorsContent.Children.Add(lvSearchResults);

            var pageLayout = new StackLayout
            {
                Margin = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            pageLayout.Children.Add(searchHeader);
            pageLayout.Children.Add(headerPartition);
            pageLayout.Children.Add(vendorsContent);

            Content = pageLayout;
        }

        private object FindStaticResource(string key)
        {
            // Page resources are checked before application resources, so a page key hides an
            // application key with the same name; an unknown key returns null.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }

        private static object Translate(string key)
        {
            // No service provider is given, so the extension must not need one.
            return ((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);
        }
    }
}
