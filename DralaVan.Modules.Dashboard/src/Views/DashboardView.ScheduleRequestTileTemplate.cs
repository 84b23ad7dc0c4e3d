/*
 * Builds, in code, the item template for a dashboard tile that shows a schedule-request action
 * link. LoadDataTemplate returns a DataTemplate, and its factory builds a fresh visual tree for
 * each item: a vertical stack holding a header grid and a white container grid. The container
 * holds a one-unit divider line above a card grid with an icon, a text label and a chevron.
 * Bindings with no explicit source read from the item the template is applied to. The header grid
 * and the container send the page's TappedOnTileCommand, while the card sends
 * OnSelectScheduleRequestsActionLink, and every tap passes the item itself as the parameter.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Dashboard.Controls;

namespace DralaVan.Modules.Dashboard.Views
{
    public partial class DashboardView : ContentPage
    {
        private DataTemplate LoadDataTemplate()
        {
            // The lambda runs each time a templated item is created, so no controls, recognizers
            // or name scope are shared between items.
            return new DataTemplate(() =>
            {
                StackLayout section = new StackLayout();
                // Each item's root gets its own name scope, so the label registered below resolves
                // within that item's tree rather than against the page.
                NameScope nameScope = new NameScope();

                NameScope.SetNameScope(section, nameScope);

                TapGestureRecognizer contentGridTap = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                // FindAncestor walks up from the header grid to the nearest ContentPage, and the
                // path then reads the command from that page's BindingContext rather than from the
                // item.
                contentGridTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TappedOnTileCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ContentPage))));
                // The "." path passes the item's whole binding context as the command parameter.
                contentGridTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                DashboardHeader header = new DashboardHeader();
                // Row 0 and column 0 are the single auto-height row and the implicit single column
                // of contentGrid.
                Grid.SetRow(header, 0);
                Grid.SetColumn(header, 0);

                Grid contentGrid = new Grid
                {
                    Margin = new Thickness(16, 1, 15, 0),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                        new RowDefinition
                        {
                            Height = GridLength.Auto
                        }
                    },
                    GestureRecognizers =
                    {
                        contentGridTap
                    },
                    Children =
                    {
                        header
                    }
                };

                // Uses the same command and parameter bindings as the header tap, so a tap on the
                // container area reaches the same command with the same item.
                TapGestureRecognizer containerTap = new TapGestureRecognizer
                {
                    NumberOfTapsRequired = 1
                };
                containerTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.TappedOnTileCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ContentPage))));
                containerTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                Grid contentGridContainer = new Grid
                {
                    Margin = new Thickness(16, 0, 15, 0),
                    BackgroundColor = (Color)Resources["White"],
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                        new RowDefinition
                        {
                            Height = GridLength.Auto
                        }
                    },
                    GestureRecognizers =
                    {
                        containerTap
                    }
                };

                StackLayout slTile = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Orientation = StackOrientation.Vertical,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Children =
                    {
                        new BoxView {BackgroundColor = (Color)Resources["Gray100"],
                                     HeightRequest = 1}
                    }
                };
                // For example, a ScheduleRequestsActionLink of "Book" gives the AutomationId
                // "ScheduleRequestsActionLink_Book".
                slTile.SetBinding(Element.AutomationIdProperty, new Binding("ScheduleRequestsActionLink", stringFormat: "ScheduleRequestsActionLink_{0}"));
                // The tile's visibility comes from the link text through the converter taken from
                // the page resources, so the divider and the card row show or hide together.
                slTile.SetBinding(VisualElement.IsVisibleProperty, new Binding("ScheduleRequestsActionLink", converter: (IValueConverter)Resources["InverseIsNullOrEmptyToBoolConverter"]));

                StackLayout slDone = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                TapGestureRecognizer gridcardTap = new TapGestureRecognizer();
                // Unlike the other two taps, the source here is whatever FindByName returns for
                // "vwHome" when the factory runs, not an ancestor search. The command is read from
                // that element's BindingContext.
                gridcardTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OnSelectScheduleRequestsActionLink", source: this.FindByName<ContentPage>("vwHome")));
                gridcardTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                Image linkImage = new Image
                {
                    HeightRequest = 24,
                    WidthRequest = 24
                };
                // This AutomationId uses a different item property, ZallariaSchedulingActionLink,
                // and its format has no separator. For example, "X" gives
                // "imgZallariaSchedulingActionLinkX".
                linkImage.SetBinding(Element.AutomationIdProperty, new Binding("ZallariaSchedulingActionLink", stringFormat: "imgZallariaSchedulingActionLink{0}"));
                linkImage.SetBinding(Image.SourceProperty, new Binding("CustomActionLinkImage"));
                // Column 1 is 24 units wide, which matches the 24 by 24 size requested for the
                // image.
                Grid.SetRow(linkImage, 0);
                Grid.SetColumn(linkImage, 1);

                Label lblAScheduleRequestsActionLink = new Label
                {
                    StyleId = "lblAScheduleRequestsActionLink",
                    HorizontalTextAlignment = TextAlignment.Start,
                    Style = (Style)Resources["H3"],
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                ((INameScope)nameScope).RegisterName("lblAScheduleRequestsActionLink", lblAScheduleRequestsActionLink);
                // For example, "Book" gives the AutomationId
                // "slDone_lblScheduleRequestsActionLink_Book", and the same value is also shown as
                // the label's text.
                lblAScheduleRequestsActionLink.SetBinding(Element.AutomationIdProperty, new Binding("ScheduleRequestsActionLink", stringFormat: "slDone_lblScheduleRequestsActionLink_{0}"));
                lblAScheduleRequestsActionLink.SetBinding(Label.TextProperty, new Binding("ScheduleRequestsActionLink"));
                Grid.SetRow(lblAScheduleRequestsActionLink, 0);
                // Column 3 is the star column, so the label takes whatever width the fixed columns
                // leave.
                Grid.SetColumn(lblAScheduleRequestsActionLink, 3);

                FFImageLoading.Maui.SvgCachedImage chevron = new FFImageLoading.Maui.SvgCachedImage
                {
                    HeightRequest = 15,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 10
                };
                chevron.SetBinding(Element.AutomationIdProperty, new Binding("ScheduleRequestsActionLink", stringFormat: "slTile_imgChevron_{0}"));
                // The chevron's source is set once from a string through the library's converter,
                // so it is not bound to the item and is the same for every tile.
                chevron.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
                Grid.SetRow(chevron, 0);
                // Column 4 is 24 units wide, and the 10-unit-wide chevron is centred within it.
                Grid.SetColumn(chevron, 4);

                // The fixed columns add up to 16+24+10+24+10 = 84 units. On a card 360 units wide,
                // the star column for the label therefore gets 276. The single row has a fixed
                // height of 56.
                Grid gridcard = new Grid
                {
                    ColumnSpacing = 0,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(56)}
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(16) },
                        new ColumnDefinition { Width = new GridLength(24) },
                        new ColumnDefinition { Width = new GridLength(10) },
                        new ColumnDefinition { Width = GridLength.Star },
                        new ColumnDefinition { Width = new GridLength(24) },
                        new ColumnDefinition { Width = new GridLength(10) }
                    },
                    GestureRecognizers =
                    {
                        gridcardTap
                    },
                    Children =
                    {
                        linkImage,
                        lblAScheduleRequestsActionLink,
                        chevron
                    }
                };

                // The order of these adds sets the layout: the header grid goes first, so it sits
                // above the container. The divider is already slTile's first child, so it appears
                // above the card row.
                section.Children.Add(contentGrid);
                slDone.Children.Add(gridcard);
                slTile.Children.Add(slDone);
                contentGridContainer.Children.Add(slTile);
                section.Children.Add(contentGridContainer);

                // Each call of the factory returns a new root with its own name scope.
                return section;
            });
        }
    }
}
