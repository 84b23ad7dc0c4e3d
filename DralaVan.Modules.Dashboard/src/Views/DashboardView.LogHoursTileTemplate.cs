/*
 * Builds in code the visual tree for one dashboard tile. The tree is a white card holding a
 * header, a divider, a loading placeholder, a "done" section with up to two data rows, and a
 * tappable action-link row. Named children are registered in a name scope attached to the root
 * layout. Bindings without an explicit source resolve against the tile's inherited binding
 * context. The two tap commands are read from the binding context of the element named "vwHome".
 * Colors, styles and the converter come from FindTileResource, which checks page resources before
 * application resources and throws on a missing key.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Dashboard.Controls;

namespace DralaVan.Modules.Dashboard.Views
{
    public partial class DashboardView : ContentPage
    {
        /// <summary>
        /// Each call builds a new tree with its own NameScope, so every tile can register the same
        /// names without colliding with other tiles.
        /// </summary>
        private object LoadLogHoursTileTemplate()
        {
            var tileLayout = new StackLayout();
            var nameScope = new NameScope();
            NameScope.SetNameScope(tileLayout, nameScope);

            // Registers the element in this tile's scope, and copies the name into StyleId only
            // while StyleId is still null, so a StyleId set earlier is kept.
            void RegisterName(string name, Element element)
            {
                ((INameScope)nameScope).RegisterName(name, element);
                if (element.StyleId == null)
                    element.StyleId = name;
            }

            tileLayout.Margin = new Thickness(15d, 15d, 15d, 0d);
            // FindTileResource returns object, so this cast throws InvalidCastException if the
            // entry under "White" is not a Color.
            tileLayout.BackgroundColor = (Color)FindTileResource("White");
            tileLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            tileLayout.VerticalOptions = LayoutOptions.FillAndExpand;

            var tileTap = new TapGestureRecognizer();
            // The source is the page element named "vwHome", so the path reads TappedOnTileCommand
            // from that element's BindingContext rather than from the tile's item. The "." binding
            // below passes the tile's own binding context as the command parameter.
            tileTap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.TappedOnTileCommand", source: FindByName("vwHome")));
            tileTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tileTap.NumberOfTapsRequired = 1;
            tileLayout.GestureRecognizers.Add(tileTap);

            // Children are stacked vertically in the order they are added: header, divider,
            // loading tile, done section, action link.
            tileLayout.Children.Add(new DashboardHeader());

            var tilePartition = new BoxView
            {
                BackgroundColor = (Color)FindTileResource("Gray100"),
                HeightRequest = 1d
            };
            RegisterName("tilePartition", tilePartition);
            tileLayout.Children.Add(tilePartition);

            tileLayout.Children.Add(new DashboardLoadingTile());

            var slDone = new StackLayout
            {
                Margin = new Thickness(0d, 16d),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 4d,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            RegisterName("slDone", slDone);
            // The AutomationId is "slDone_" plus the bound Title, so a Title of "Week" gives
            // "slDone_Week". Visibility of the whole done section follows ShowDoneTemplate.
            slDone.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_{0}"));
            slDone.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDoneTemplate"));

            var slDataRow1 = new StackLayout
            {
                Padding = new Thickness(0d),
                Orientation = StackOrientation.Vertical,
                Spacing = 0d
            };
            RegisterName("slDataRow1", slDataRow1);

            var lblDataRowPart1 = new Label
            {
                Margin = new Thickness(50d, 0d, 5d, 0d),
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)FindTileResource("Body_Regular")
            };
            RegisterName("lblDataRowPart1", lblDataRowPart1);
            lblDataRowPart1.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRowPart1_{0}"));
            // Visibility is DataRow1 passed through the converter stored under
            // "InverseIsNullOrEmptyToBoolConverter", while the text shows DataRow1 unchanged.
            lblDataRowPart1.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("DataRow1", converter: (IValueConverter)FindTileResource("InverseIsNullOrEmptyToBoolConverter")));
            lblDataRowPart1.SetBinding(Label.TextProperty, new Binding("DataRow1"));
            slDataRow1.Children.Add(lblDataRowPart1);
            slDone.Children.Add(slDataRow1);

            var lblDataRow2 = new Label
            {
                Margin = new Thickness(50d, 0d, 5d, 0d),
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)FindTileResource("Body_Regular")
            };
            RegisterName("lblDataRow2", lblDataRow2);
            lblDataRow2.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRow2_{0}"));
            lblDataRow2.SetBinding(VisualElement.IsVisibleProperty,
                new Binding("DataRow2", converter: (IValueConverter)FindTileResource("InverseIsNullOrEmptyToBoolConverter")));
            lblDataRow2.SetBinding(Label.TextProperty, new Binding("DataRow2"));

            // Two DataTriggers on IsdataRow2Bold swap the label's Style between "H5" and
            // "Body_Regular". While neither trigger is active, the label keeps the Body_Regular
            // style from its initializer, and a deactivated trigger restores the previous style.
            var boldTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsdataRow2Bold"),
                Value = "true"
            };
            boldTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = FindTileResource("H5") });
            lblDataRow2.Triggers.Add(boldTrigger);

            var regularTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsdataRow2Bold"),
                Value = "false"
            };
            regularTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = FindTileResource("Body_Regular") });
            lblDataRow2.Triggers.Add(regularTrigger);

            slDone.Children.Add(lblDataRow2);
            tileLayout.Children.Add(slDone);

            var slActionLink = new StackLayout
            {
                Margin = new Thickness(0d, 0d, 0d, 16d),
                Padding = new Thickness(0d),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 10d,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(slActionLink, 4);
            Grid.SetColumnSpan(slActionLink, 6);
            slActionLink.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slActionLink_{0}"));

            var actionLinkTap = new TapGestureRecognizer();
            // This tap runs OnSelectLogHoursActionLink from the same "vwHome" binding context,
            // again passing the tile's binding context as the parameter.
            actionLinkTap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.OnSelectLogHoursActionLink", source: FindByName("vwHome")));
            actionLinkTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            slActionLink.GestureRecognizers.Add(actionLinkTap);

            var actionlinkPartition = new BoxView
            {
                BackgroundColor = (Color)FindTileResource("Gray100"),
                HeightRequest = 1d
            };
            RegisterName("actionlinkPartition", actionlinkPartition);
            slActionLink.Children.Add(actionlinkPartition);

            var lblActionLink1 = new Label
            {
                Margin = new Thickness(50d, 0d, 5d, 0d),
                HorizontalTextAlignment = TextAlignment.Start,
                Style = (Style)FindTileResource("Body_Medium_Blue400")
            };
            RegisterName("lblActionLink1", lblActionLink1);
            lblActionLink1.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblActionLink1_{0}"));
            // The link text comes straight from ActionLink1, and the label has no visibility
            // binding, so it is shown even when that value is empty.
            lblActionLink1.SetBinding(Label.TextProperty, new Binding("ActionLink1"));
            slActionLink.Children.Add(lblActionLink1);

            tileLayout.Children.Add(slActionLink);
            return tileLayout;
        }

        /// <summary>
        /// Page Resources are searched first, so a page key shadows an application key of the same
        /// name. If neither dictionary has the key, the KeyNotFoundException names it, and tile
        /// construction fails at the first missing resource.
        /// </summary>
        private object FindTileResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new KeyNotFoundException($"Resource '{key}' was not found.");
        }
    }
}
