/*
 * Builds in code the visual tree of one dashboard tile for a data template: an outer grid that
 * holds a white inner grid with an icon, a title stack and a chevron. Layout and content bind to
 * properties of the tile's binding context, such as Title, ImageName, TitleHeight and
 * UnderTitleImageSource. Named elements go into a new name scope attached to the outer grid. A tap
 * runs a command found through the element named vwHome and passes the tile's own data item as the
 * parameter. Colours and styles come from the application's resources and are applied only when
 * the resource has the expected type.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.Dashboard.Views {

    public partial class DashboardView : ContentPage {

        private sealed partial class TileHeaderTemplate {

            internal object LoadDataTemplate() {
                var tile = new Grid {
                    Margin = new Thickness(16, 5, 15, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                // A single auto-sized row; the inner grid is placed in row 0, column 0 of it.
                tile.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                // The scope is attached before any Register call, so every named element below
                // lands in this tile's own scope.
                var nameScope = new NameScope();
                NameScope.SetNameScope(tile, nameScope);

                var tapGestureRecognizer = new TapGestureRecognizer();
                // FindReference runs here, before anything is registered, so the new scope is
                // still empty and the lookup of vwHome falls through to the outer scopes.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.TappedOnTileCommand", source: FindReference(nameScope, "vwHome")));
                // The "." path binds the parameter to the whole data item of the tile, so the
                // command learns which tile was tapped.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tapGestureRecognizer.NumberOfTapsRequired = 1;
                tile.GestureRecognizers.Add(tapGestureRecognizer);

                var gridLoading = new Grid {
                    Margin = new Thickness(0, 10, 0, 0),
                    Padding = new Thickness(0),
                    ColumnSpacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowSpacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                };
                Register(nameScope, "gridLoading", gridLoading);
                Grid.SetRow(gridLoading, 0);
                Grid.SetColumn(gridLoading, 0);
                // If the key is missing or the resource is not a Color, the background stays at
                // its default.
                if (FindResource("White") is Color white) {
                    gridLoading.BackgroundColor = white;
                }

                // Row 0 is a spacer whose height comes from SubtilePartitionHeight; row 1, sized
                // by TitleHeight, holds all the content.
                var subtileRow = new RowDefinition();
                subtileRow.SetBinding(RowDefinition.HeightProperty, new Binding("SubtilePartitionHeight"));
                gridLoading.RowDefinitions.Add(subtileRow);
                var titleRow = new RowDefinition();
                titleRow.SetBinding(RowDefinition.HeightProperty, new Binding("TitleHeight"));
                gridLoading.RowDefinitions.Add(titleRow);

                // Columns are a 16 gap, a 24 icon, a 10 gap, the star title column and a 24
                // chevron, 74 fixed in all. For example, an inner grid 360 wide leaves 360 - 74 =
                // 286 for the title.
                gridLoading.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
                gridLoading.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
                gridLoading.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10) });
                gridLoading.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                gridLoading.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });

                var imgTile = new Image {
                    HeightRequest = 24,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 24,
                };
                Register(nameScope, "imgTile", imgTile);
                Grid.SetRow(imgTile, 1);
                Grid.SetColumn(imgTile, 1);
                // The AutomationId is built from the title, so a Title of "Trips" gives
                // "imgTileTrips".
                imgTile.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "imgTile{0}"));
                imgTile.SetBinding(Image.SourceProperty, new Binding("ImageName"));
                gridLoading.Children.Add(imgTile);

                var titleStack = new StackLayout {
                    Padding = new Thickness(0),
                    Spacing = 2,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                };
                // The stack goes in column 3, the star column, so the title takes whatever width
                // the fixed columns leave.
                Grid.SetRow(titleStack, 1);
                Grid.SetColumn(titleStack, 3);

                var title = new Label {
                    Padding = new Thickness(0),
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                };
                Register(nameScope, "Title", title);
                title.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "Tile_Title_{0}"));
                // The H3 style is applied only when the resource exists and is a Style.
                if (FindResource("H3") is Style h3) {
                    title.Style = h3;
                }
                title.SetBinding(Label.TextProperty, new Binding("Title"));
                titleStack.Children.Add(title);

                var poweredbyquavivoImage = new SvgCachedImage {
                    Margin = new Thickness(0, 5, 0, 0),
                    Aspect = Aspect.AspectFill,
                    AutomationId = "poweredbyquavivoImage",
                    HeightRequest = 14,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand,
                    WidthRequest = 150,
                };
                Register(nameScope, "poweredbyquavivoImage", poweredbyquavivoImage);
                Grid.SetRow(poweredbyquavivoImage, 1);
                Grid.SetColumn(poweredbyquavivoImage, 1);
                // The image under the title is shown only while ShowUnderTitleImage is true, and
                // its source is bound separately.
                poweredbyquavivoImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowUnderTitleImage"));
                poweredbyquavivoImage.SetBinding(CachedImage.SourceProperty, new Binding("UnderTitleImageSource"));
                titleStack.Children.Add(poweredbyquavivoImage);
                gridLoading.Children.Add(titleStack);

                var imgChevron = new SvgCachedImage {
                    Margin = new Thickness(0, 0, 15, 0),
                    HeightRequest = 15,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 10,
                };
                Register(nameScope, "imgChevron", imgChevron);
                Grid.SetRow(imgChevron, 1);
                Grid.SetColumn(imgChevron, 4);
                imgChevron.SetBinding(Element.AutomationIdProperty, new Binding("Title", stringFormat: "slTile_imgChevron_{0}"));
                // Unlike the other images, the chevron's source is fixed: the string
                // "chevron_right" is turned into an image source by the converter.
                imgChevron.SetValue(CachedImage.SourceProperty, new ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
                gridLoading.Children.Add(imgChevron);

                tile.Children.Add(gridLoading);
                return tile;
            }

            /// <summary>
            /// Adds the element to the scope under the given name. It copies the name into StyleId
            /// only when StyleId is unset, so an existing value is kept.
            /// </summary>
            private static void Register(NameScope nameScope, string name, Element element) {
                ((INameScope)nameScope).RegisterName(name, element);
                if (element.StyleId == null) {
                    element.StyleId = name;
                }
            }

            /// <summary>
            /// Searches the tile's scope and then three outer scopes in that order and returns the
            /// first match. Null scopes are skipped, and the method returns null when no scope has
            /// the name.
            /// </summary>
            private object FindReference(NameScope nameScope, string name) {
                foreach (var scope in new NameScope[] { nameScope, _scope31, _scope6, _scope0 }) {
                    var value = scope?.FindByName(name);
                    if (value != null) {
                        return value;
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns null when there is no current application, no resource dictionary, or no
            /// entry under the key.
            /// </summary>
            private static object FindResource(string key) {
                object value = null;
                Application.Current?.Resources?.TryGetValue(key, out value);
                return value;
            }
        }
    }
}
