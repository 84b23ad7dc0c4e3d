/*
 * Builds the item template for a list of collections: each item shows a circular thumbnail beside
 * its name in a white card with no shadow. Thumbnail and name bind to InitialExperienceModel
 * properties on the item itself. Tapping a card runs OnCollectionTappedCommand on the view model
 * of ManagerToolkitContainer and passes the tapped item as the parameter.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Paths.Models;
using DralaVan.Modules.Paths.ViewModels;
using DralaVan.Shared.Controls;

namespace DralaVan.Modules.Paths.Views;

public partial class MyPaths : ContentPage
{

    private DataTemplate CreateCollectionItemTemplate()
    {
        // The factory runs for every item the template creates, so each card gets its own views
        // and its own gesture recognizer.
        return new DataTemplate(() =>
        {
            var tapGesture = new TapGestureRecognizer();
            // The item's BindingContext is the item, not the page view model, so the command is
            // reached through ManagerToolkitContainer's BindingContext.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.OnCollectionTappedCommand", source: ManagerToolkitContainer));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            // The ellipse centre (20, 20) and radius 20 match the 40 by 40 size, so the clip is a
            // full circle; change them together.
            var thumbnail = new Image
            {
                HeightRequest = 40d,
                WidthRequest = 40d,
                VerticalOptions = LayoutOptions.Center,
                Clip = new EllipseGeometry
                {
                    Center = new Point(20d, 20d),
                    RadiusX = 20d,
                    RadiusY = 20d
                }
            };
            Grid.SetColumn(thumbnail, 0);
            thumbnail.SetBinding(Image.SourceProperty, new Binding(nameof(InitialExperienceModel.Thumbnail)));

            var nameLabel = new Label
            {
                Margin = new Thickness(8d, 0d, 0d, 0d),
                FontSize = 16d,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                MaxLines = 2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                TextColor = Color.FromArgb("#1B467A")
            };
            Grid.SetColumn(nameLabel, 1);
            nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(InitialExperienceModel.CollectionName)));

            var grid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            grid.Children.Add(thumbnail);
            grid.Children.Add(nameLabel);

            var frame = new Frame
            {
                Margin = new Thickness(0d, 0d, 0d, 12d),
                Padding = new Thickness(16d, 8d, 16d, 8d),
                HasShadow = false,
                BackgroundColor = Colors.White,
                Content = grid
            };
            // The tap is on the frame, so tapping anywhere on the card, padding included, fires
            // the command.
            frame.GestureRecognizers.Add(tapGesture);

            return frame;
        });
    }
}
