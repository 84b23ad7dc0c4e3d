/*
 * Builds in code the visual tree for one pay-period insights tile: a grid whose row heights,
 * visibility, texts, automation ids and tap command are bound to the tile's binding context.
 * LoadDataTemplate creates each element, registers it by name in a fresh name scope and attaches
 * bindings and triggers, and CreateDataRowLabel supplies the repeated text rows. Styles and the
 * converter come from GetStaticResource, which walks parentValues and then the current
 * application. The tap command's source comes from FindReference, which searches the new scope
 * before three outer scopes. Both lookups throw KeyNotFoundException when a key or name is
 * missing, so the resources and the referenced view must be reachable before the template loads.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Dashboard.Controls;

namespace DralaVan.Modules.Dashboard.Views
{
    public partial class DashboardView : ContentPage
    {
        private sealed partial class PayPeriodInsightsTemplate
        {
            /// <summary>
            /// Each call builds a new grid with its own name scope, so names registered here never
            /// collide across tiles.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid();
                // The scope is attached to the grid before any child is created, so every
                // RegisterTemplateName call and the FindReference call below use this same scope.
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                RegisterTemplateName(nameScope, "gridPayPeriodInsightsTemplate", grid);

                grid.Margin = new Thickness(16, 0);
                grid.Padding = new Thickness(0);
                grid.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("White"));
                grid.ColumnSpacing = 0;
                grid.HorizontalOptions = LayoutOptions.FillAndExpand;
                grid.RowSpacing = 0;
                grid.VerticalOptions = LayoutOptions.FillAndExpand;

                var subtilePartitionRow = new RowDefinition();
                // Both row heights come from the binding context, so the view model decides how
                // tall the divider row and the data row are.
                subtilePartitionRow.SetBinding(RowDefinition.HeightProperty, new Binding("SubtilePartitionHeight"));
                grid.RowDefinitions.Add(subtilePartitionRow);
                var dataRow = new RowDefinition();
                dataRow.SetBinding(RowDefinition.HeightProperty, new Binding("DataRowHeight"));
                grid.RowDefinitions.Add(dataRow);

                // Fixed widths of 16, 24 and 10 leave 50 units before the star column, which takes
                // the remaining width.
                grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(16)));
                grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(24)));
                grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(10)));
                grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

                var tapGestureRecognizer = new TapGestureRecognizer();
                // The command is bound to the binding context of the view found by name rather
                // than to the tile, so every tile runs the same TappedOnTileCommand. FindReference
                // resolves that source once, here, and throws if the name is absent.
                tapGestureRecognizer.SetBinding(
                    TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.TappedOnTileCommand", source: FindReference(nameScope, "vwHome")));
                // The path "." passes the tile's whole binding context as the command parameter,
                // so the command receives the tapped tile's data.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tapGestureRecognizer.NumberOfTapsRequired = 1;
                grid.GestureRecognizers.Add(tapGestureRecognizer);

                var subtilePartition = new BoxView();
                RegisterTemplateName(nameScope, "subtilePartition", subtilePartition);
                Grid.SetRow(subtilePartition, 0);
                Grid.SetColumnSpan(subtilePartition, 6);
                subtilePartition.SetValue(VisualElement.BackgroundColorProperty, GetStaticResource("Gray100"));
                // This one-unit line in row 0 shows only when IsSubTile is true.
                subtilePartition.HeightRequest = 1;
                subtilePartition.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSubTile"));
                grid.Children.Add(subtilePartition);

                var loadingTile = new DashboardLoadingTile();
                Grid.SetRow(loadingTile, 1);
                Grid.SetColumn(loadingTile, 1);
                Grid.SetColumnSpan(loadingTile, 3);
                // The negative left margin pulls the loading tile 10 units into column 0. The
                // right margin keeps it 10 units clear of the grid's right edge.
                loadingTile.SetValue(View.MarginProperty, new Thickness(-10, 0, 10, 0));
                loadingTile.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                loadingTile.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
                grid.Children.Add(loadingTile);

                // slDone shares row 1 with the loading tile and is added after it, so it draws on
                // top of it. ShowDoneTemplate decides whether it shows.
                var slDone = new StackLayout();
                RegisterTemplateName(nameScope, "slDone", slDone);
                Grid.SetRow(slDone, 1);
                Grid.SetColumn(slDone, 3);
                Grid.SetColumnSpan(slDone, 3);
                slDone.Margin = new Thickness(0, 16);
                // Automation ids embed the tile title: a title of Pay yields slDone_Pay, which
                // keeps ids distinct between tiles with different titles.
                slDone.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_{0}"));
                slDone.HorizontalOptions = LayoutOptions.FillAndExpand;
                slDone.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowDoneTemplate"));
                slDone.Orientation = StackOrientation.Vertical;
                slDone.Spacing = 4;
                slDone.VerticalOptions = LayoutOptions.CenterAndExpand;

                // A single converter instance is fetched once and cast directly. It drives the
                // visibility of every text row, and the cast throws if the resource is not an
                // IValueConverter.
                var nullOrEmptyConverter = (IValueConverter)GetStaticResource("InverseIsNullOrEmptyToBoolConverter");

                var subTitle = new Label();
                RegisterTemplateName(nameScope, "subTitle", subTitle);
                subTitle.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "Tile_subTitle_{0}"));
                subTitle.HorizontalTextAlignment = TextAlignment.Start;
                subTitle.SetBinding(VisualElement.IsVisibleProperty, new Binding("Title", converter: nullOrEmptyConverter));
                subTitle.Style = (Style)GetStaticResource("Body_Medium_Blue400");
                subTitle.SetBinding(Label.TextProperty, new Binding("Title"));
                subTitle.VerticalTextAlignment = TextAlignment.Center;
                slDone.Children.Add(subTitle);

                var slDataRow1 = new StackLayout();
                RegisterTemplateName(nameScope, "slDataRow1", slDataRow1);
                slDataRow1.Padding = new Thickness(0);
                slDataRow1.Orientation = StackOrientation.Horizontal;
                slDataRow1.Spacing = 0;

                // Data row 1 is split into two labels placed side by side in a horizontal stack
                // with no spacing, so the second part follows the first directly.
                var lblDataRowPart1 = CreateDataRowLabel(nameScope, "lblDataRowPart1", "DataRow1", nullOrEmptyConverter);
                slDataRow1.Children.Add(lblDataRowPart1);

                var lblDataRowPart2 = new Label();
                RegisterTemplateName(nameScope, "lblDataRowPart2", lblDataRowPart2);
                lblDataRowPart2.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_lblDataRowPart2_{0}"));
                lblDataRowPart2.HorizontalTextAlignment = TextAlignment.Start;
                lblDataRowPart2.SetBinding(VisualElement.IsVisibleProperty, new Binding("DataRow1Part2", converter: nullOrEmptyConverter));

                // The second part's text lives in a single span so that it can carry its own red
                // style.
                var span = new Span();
                span.Style = (Style)GetStaticResource("Body_Regular_Red400");
                span.SetBinding(Span.TextProperty, new Binding("DataRow1Part2"));
                var formattedString = new FormattedString();
                formattedString.Spans.Add(span);
                lblDataRowPart2.FormattedText = formattedString;

                // Italic applies only while IsdataRow1Italic matches the trigger value. When it
                // stops matching, the label returns to its previous font attributes.
                var italicTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsdataRow1Italic"),
                    Value = "true"
                };
                italicTrigger.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Italic });
                lblDataRowPart2.Triggers.Add(italicTrigger);
                slDataRow1.Children.Add(lblDataRowPart2);
                slDone.Children.Add(slDataRow1);

                var lblDataRow2 = CreateDataRowLabel(nameScope, "lblDataRow2", "DataRow2", nullOrEmptyConverter);
                // Two triggers on the same flag switch this row between the H5 and Body_Regular
                // styles. While a trigger matches, its setter overrides the Body_Regular style
                // that CreateDataRowLabel sets.
                var boldTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsdataRow2Bold"),
                    Value = "true"
                };
                boldTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = GetStaticResource("H5") });
                lblDataRow2.Triggers.Add(boldTrigger);
                var regularTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsdataRow2Bold"),
                    Value = "false"
                };
                regularTrigger.Setters.Add(new Setter { Property = VisualElement.StyleProperty, Value = GetStaticResource("Body_Regular") });
                lblDataRow2.Triggers.Add(regularTrigger);
                slDone.Children.Add(lblDataRow2);

                // Rows 3 to 5 need no triggers, so they come straight from the helper.
                slDone.Children.Add(CreateDataRowLabel(nameScope, "lblDataRow3", "DataRow3", nullOrEmptyConverter));
                slDone.Children.Add(CreateDataRowLabel(nameScope, "lblDataRow4", "DataRow4", nullOrEmptyConverter));
                slDone.Children.Add(CreateDataRowLabel(nameScope, "lblDataRow5", "DataRow5", nullOrEmptyConverter));

                grid.Children.Add(slDone);

                return grid;
            }

            /// <summary>
            /// Builds one plain text row whose text and visibility both bind to path. The
            /// automation id combines the element name with the title: name lblDataRow3 and title
            /// Pay give slDone_lblDataRow3_Pay.
            /// </summary>
            private Label CreateDataRowLabel(INameScope nameScope, string name, string path, IValueConverter visibilityConverter)
            {
                var label = new Label();
                RegisterTemplateName(nameScope, name, label);
                label.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slDone_" + name + "_{0}"));
                label.HorizontalTextAlignment = TextAlignment.Start;
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: visibilityConverter));
                label.Style = (Style)GetStaticResource("Body_Regular");
                label.SetBinding(Label.TextProperty, new Binding(path));
                return label;
            }

            /// <summary>
            /// StyleId is filled only when it is empty, so an id set earlier on the element is
            /// kept. The name is registered in the scope either way.
            /// </summary>
            private static void RegisterTemplateName(INameScope nameScope, string name, Element element)
            {
                nameScope.RegisterName(name, element);
                if (element.StyleId is null)
                {
                    element.StyleId = name;
                }
            }

            /// <summary>
            /// Searches the template's own scope first, then the three outer scopes in fixed order,
            /// and returns the first match. Null scopes are skipped, and a name found in none of
            /// them throws KeyNotFoundException.
            /// </summary>
            private object FindReference(INameScope templateScope, string name)
            {
                INameScope?[] scopes = { templateScope, _scope22, _scope6, _scope0 };
                foreach (var scope in scopes)
                {
                    var found = scope?.FindByName(name);
                    if (found != null)
                    {
                        return found;
                    }
                }

                throw new KeyNotFoundException($"Can not find the object referenced by `{name}`");
            }

            /// <summary>
            /// Walks parentValues in order and returns the first hit, checking each entry's own
            /// resources if it is a visual element or an application. Only after every entry fails
            /// does it try Application.Current, and a key found nowhere throws
            /// KeyNotFoundException.
            /// </summary>
            private object GetStaticResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // An Application is not a VisualElement, so at most one of these two checks
                    // applies to any entry.
                    if (parent is VisualElement element && element.Resources.TryGetValue(key, out var elementValue))
                    {
                        return elementValue;
                    }

                    if (parent is Application application && application.Resources.TryGetValue(key, out var applicationValue))
                    {
                        return applicationValue;
                    }
                }

                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var currentValue))
                {
                    return currentValue;
                }

                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }
        }
    }
}
