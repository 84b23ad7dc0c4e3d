/*
 * Builds one navigation menu row in code. The row is a white grid with a thin partition line on
 * top, a title label and an optional right chevron. Row height and the first three column widths
 * bind by MenuItemModel property names, so the row takes its shape from its binding context. Named
 * elements go into a new name scope. Styles and colors come from FindStaticResource, which
 * searches the given elements, then parentValues, then the application's resources.
 */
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
    private sealed partial class MenuItemTemplate
    {
        /// <summary>
        /// Extra elements searched after the ones passed to FindStaticResource; null is treated as
        /// an empty list.
        /// </summary>
        private object[] parentValues;

        /// <summary>
        /// Each call creates new controls and a new name scope, so rows never share instances; the
        /// root grid is returned as object.
        /// </summary>
        internal object LoadDataTemplate()
        {
            Grid gridItem = new Grid();
            NameScope nameScope = new NameScope();
            NameScope.SetNameScope(gridItem, nameScope);
            ((INameScope)nameScope).RegisterName("gridItem", gridItem);
            // StyleId falls back to the registered name only when none is set.
            if (gridItem.StyleId == null)
            {
                gridItem.StyleId = "gridItem";
            }

            Label titleLabel = new Label();
            SvgCachedImage chevronImage = new SvgCachedImage();
            BoxView menuPartition = new BoxView();
            ((INameScope)nameScope).RegisterName("menuPartition", menuPartition);
            if (menuPartition.StyleId == null)
            {
                menuPartition.StyleId = "menuPartition";
            }

            // Automation id comes from the title, e.g. Title "Settings" gives "gridItem_Settings",
            // so two rows with the same title get the same id.
            gridItem.SetBinding(Element.AutomationIdProperty, new Binding(nameof(MenuItemModel.Title), stringFormat: "gridItem_{0}"));
            gridItem.BackgroundColor = Colors.White;

            // Row 0 is a fixed 2-unit strip for the partition line; row 1 holds the content.
            gridItem.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2.0) });
            RowDefinition contentRow = new RowDefinition();
            contentRow.SetBinding(RowDefinition.HeightProperty, new Binding(nameof(MenuItemModel.GridRowHeight)));
            gridItem.RowDefinitions.Add(contentRow);

            ColumnDefinition preImageColumn = new ColumnDefinition();
            preImageColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(MenuItemModel.PreImageColumnWidth)));
            gridItem.ColumnDefinitions.Add(preImageColumn);
            ColumnDefinition imageColumn = new ColumnDefinition();
            imageColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(MenuItemModel.ImageColumnWidth)));
            gridItem.ColumnDefinitions.Add(imageColumn);
            ColumnDefinition spacerColumn = new ColumnDefinition();
            spacerColumn.SetBinding(ColumnDefinition.WidthProperty, new Binding(nameof(MenuItemModel.SpacerColumnWidth)));
            gridItem.ColumnDefinitions.Add(spacerColumn);
            // Column 3 stretches for the title, column 4 (24 wide) holds the chevron and column 5
            // (16 wide) is a right margin, six columns in all.
            gridItem.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            gridItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24.0) });
            gridItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16.0) });

            Grid.SetRow(titleLabel, 1);
            Grid.SetColumn(titleLabel, 3);
            titleLabel.Margin = new Thickness(0.0);
            titleLabel.SetBinding(Element.AutomationIdProperty, new Binding(nameof(MenuItemModel.Title), stringFormat: "gridItem_Title_{0}"));
            // The label and grid are new, so the lookup reaches "H4" only if they already hold it,
            // or through parentValues or the application.
            titleLabel.Style = (Style)FindStaticResource("H4", titleLabel, gridItem);
            titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(MenuItemModel.Title)));
            titleLabel.VerticalOptions = LayoutOptions.Center;
            titleLabel.VerticalTextAlignment = TextAlignment.Center;
            gridItem.Children.Add(titleLabel);

            Grid.SetRow(chevronImage, 1);
            Grid.SetColumn(chevronImage, 4);
            chevronImage.SetBinding(Element.AutomationIdProperty, new Binding(nameof(MenuItemModel.Title), stringFormat: "gridItem_imgChevron_{0}"));
            chevronImage.HeightRequest = 15.0;
            chevronImage.HorizontalOptions = LayoutOptions.End;
            // A hidden chevron still leaves column 4 at its fixed 24 width.
            chevronImage.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(MenuItemModel.HasRightChevron)));
            chevronImage.SetValue(CachedImage.SourceProperty, new ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
            chevronImage.VerticalOptions = LayoutOptions.Center;
            chevronImage.WidthRequest = 9.0;
            gridItem.Children.Add(chevronImage);

            Grid.SetRow(menuPartition, 0);
            Grid.SetColumn(menuPartition, 0);
            // Spanning all six columns makes the partition line run the full row width.
            Grid.SetColumnSpan(menuPartition, 6);
            menuPartition.SetValue(VisualElement.BackgroundColorProperty, FindStaticResource("Gray100", menuPartition, gridItem));
            gridItem.Children.Add(menuPartition);

            return gridItem;
        }

        private object FindStaticResource(string key, params object[] elements)
        {
            // Elements are checked in the order given, then parentValues, and the first match
            // wins; entries that are not VisualElements are skipped.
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
            // A missing key such as "H4" or "Gray100" stops LoadDataTemplate with this exception
            // instead of falling back to a default.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
