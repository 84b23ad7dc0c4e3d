using FFImageLoading.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using ImageSourceConverter = FFImageLoading.Maui.ImageSourceConverter;

namespace DralaVan.Modules.Dashboard.Views;

public partial class NavigationView : ContentPage
{
    private sealed partial class co
    {
        private object[] parentValues;

        /// <summary>
        /// Builds one menu row per call; the grid gets its own name scope, so each row can register
        /// "gridItem" and "menuPartition" without clashing.
        /// </summary>
        internal object LoadDataTemplate()
        {
            Grid gridItem = new Grid();
            NameScope nameScope = new NameScope();
            NameScope.SetNameScope(gridItem, nameScope);
            ((INameScope)nameScope).RegisterName("gridItem", gridItem);
            // The name goes into StyleId only if none is set yet, so an existing StyleId is kept.
            if (gridItem.StyleId == null)
            {
                gridItem.StyleId = "gridItem";
            }

            Label label = new Label();
            SvgCachedImage svgCachedImage = new SvgCachedImage();
            BoxView boxView = new BoxView();
            ((INameScope)nameScope).RegisterName("menuPartition", boxView);
            if (boxView.StyleId == null)
            {
                boxView.StyleId = "menuPartition";
            }

            // Every automation id comes from Title, so two entries with the same title get the
            // same ids in UI tests.
            gridItem.SetBinding(Element.AutomationIdProperty, new Binding(nameof(MenuItemModel.Title), stringFormat: "gridItem_{0}"));
            gridItem.BackgroundColor = Colors.White;

            // Row 0 is the fixed 2-unit divider strip and row 1 holds the content, so the label
            // and chevron both go in row 1.
            gridItem.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2.0) });
            RowDefinition rowDefinition2 = new RowDefinition();
            rowDefinition2.SetBinding(RowDefinition.HeightProperty, new Binding(nameof(MenuItemModel.GridRowHeight)));
            gridItem.RowDefinitions.Add(rowDefinition2);

            ColumnDefinition columnDefinition = new ColumnDefinition();
            columnDefinition.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(MenuItemModel.PreImageColumnWidth)));
            gridItem.ColumnDefinitions.Add(columnDefinition);
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            columnDefinition2.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(MenuItemModel.ImageColumnWidth)));
            gridItem.ColumnDefinitions.Add(columnDefinition2);
            ColumnDefinition columnDefinition3 = new ColumnDefinition();
            columnDefinition3.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(MenuItemModel.SpacerColumnWidth)));
            gridItem.ColumnDefinitions.Add(columnDefinition3);
            // The title column takes whatever width is left after the three bound columns and the
            // fixed 24 and 16, so it shrinks as the bound widths grow.
            gridItem.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            gridItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24.0) });
            gridItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16.0) });

            Grid.SetRow(label, 1);
            Grid.SetColumn(label, 3);
            label.Margin = new Thickness(0.0);
            label.SetBinding(Element.AutomationIdProperty, new Binding(nameof(MenuItemModel.Title), stringFormat: "gridItem_Title_{0}"));
            // The style is read once while the row is built, so later changes to the "H4" resource
            // do not reach rows that already exist.
            label.Style = (Style)FindStaticResource("H4", label, gridItem);
            label.SetBinding(Label.TextProperty, new Binding(nameof(MenuItemModel.Title)));
            label.VerticalOptions = LayoutOptions.Center;
            label.VerticalTextAlignment = TextAlignment.Center;
            gridItem.Children.Add(label);

            Grid.SetRow(svgCachedImage, 1);
            Grid.SetColumn(svgCachedImage, 4);
            svgCachedImage.SetBinding(Element.AutomationIdProperty, new Binding(nameof(MenuItemModel.Title), stringFormat: "gridItem_imgChevron_{0}"));
            svgCachedImage.HeightRequest = 15.0;
            svgCachedImage.HorizontalOptions = LayoutOptions.End;
            // The chevron stays in the layout when hidden; column 4 still reserves its 24 units.
            svgCachedImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(MenuItemModel.HasRightChevron)));
            svgCachedImage.SetValue(CachedImage.SourceProperty, new ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
            svgCachedImage.VerticalOptions = LayoutOptions.Center;
            svgCachedImage.WidthRequest = 9.0;
            gridItem.Children.Add(svgCachedImage);

            Grid.SetRow(boxView, 0);
            Grid.SetColumn(boxView, 0);
            // Spans all six columns so the divider runs the full row width, including the
            // bound-width columns and the fixed 24 and 16 columns.
            Grid.SetColumnSpan(boxView, 6);
            boxView.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("Gray100", boxView, gridItem));
            gridItem.Children.Add(boxView);

            return gridItem;
        }

        private object FindStaticResource(string key, params object[] elements)
        {
            // Lookup order is the passed elements, then parentValues, then the application; the
            // first dictionary holding the key wins, so a key defined closer to the row overrides
            // the app-wide value.
            foreach (object element in elements.Concat(parentValues ?? Array.Empty<object>()))
            {
                if (element is VisualElement visualElement && visualElement.Resources.TryGetValue(key, out object value))
                {
                    return value;
                }
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
            {
                return appValue;
            }
            // There is no fallback value; a missing key throws here and the row fails to build.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
