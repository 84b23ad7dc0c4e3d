/*
 * Builds, in code, the card that shows one collection item in a list: a round thumbnail beside the
 * collection's name, a description of up to two lines, and a row giving the activity count and
 * average length. Each label and image binds to a property of the item the card is bound to. The
 * tap command instead comes from the binding context of ManagerNonToolkitContainer, so a tap hands
 * the item itself to that command. Text colours are looked up by FindResource, which searches the
 * page's resources before the application's.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Shapes;
using DralaVan.Modules.Paths.Models;
using DralaVan.Modules.Paths.Services;
using DralaVan.Modules.Paths.ViewModels;
using DralaVan.Shared.Helpers;

namespace DralaVan.Modules.Paths.Views;

public partial class MyPaths : ContentPage
{

    // Card shown for each collection (InitialExperienceModel) in the list.
    private object LoadCollectionTemplate()
    {
        var card = new Frame
        {
            Margin = new Thickness(0, 0, 0, 12),
            Padding = new Thickness(16, 8, 16, 8),
            HasShadow = false,
            BackgroundColor = Colors.White
        };

        var tap = new TapGestureRecognizer();
        // The command belongs to the container's view model, not to the item, so this binding
        // names the container as its source and resolves the path against it.
        tap.SetBinding(TapGestureRecognizer.CommandProperty,
            new Binding("BindingContext.OnCollectionTappedCommand", source: ManagerNonToolkitContainer));
        // The path "." binds the parameter to the card's whole bound item.
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        card.GestureRecognizers.Add(tap);

        var row = new StackLayout { Orientation = StackOrientation.Horizontal };

        // The clip ellipse, centred at (20,20) with radius 20, exactly fits the 40 by 40 size
        // request and so makes the thumbnail circular; the size and the geometry must change
        // together.
        var thumbnail = new Image
        {
            HeightRequest = 40,
            WidthRequest = 40,
            VerticalOptions = LayoutOptions.Start,
            Clip = new EllipseGeometry { Center = new Point(20, 20), RadiusX = 20, RadiusY = 20 }
        };
        thumbnail.SetBinding(Image.SourceProperty, nameof(InitialExperienceModel.Thumbnail));
        row.Children.Add(thumbnail);

        var details = new StackLayout
        {
            Margin = new Thickness(8, 0, 0, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var nameLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 8),
            FontSize = 16,
            TextColor = Color.FromArgb("#1B467A")
        };
        nameLabel.SetBinding(Label.TextProperty, nameof(InitialExperienceModel.CollectionName));
        details.Children.Add(nameLabel);

        var descriptionLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 8),
            FontSize = 14,
            LineBreakMode = LineBreakMode.WordWrap,
            MaxLines = 2,
            HorizontalOptions = LayoutOptions.Start,
            HorizontalTextAlignment = TextAlignment.Start,
            WidthRequest = 250
        };
        descriptionLabel.SetBinding(Label.TextProperty, nameof(InitialExperienceModel.Description));
        // The colour is resolved once, when the card is built, rather than as a dynamic resource,
        // so later changes to the resource do not reach cards already built.
        descriptionLabel.SetValue(Label.TextColorProperty, FindResource("PathsBlack"));
        details.Children.Add(descriptionLabel);

        var stats = new StackLayout { Orientation = StackOrientation.Horizontal };

        stats.Children.Add(new Image
        {
            Margin = new Thickness(0, 1, 3, 0),
            HeightRequest = 16,
            WidthRequest = 14,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Start,
            Source = ImageSource.FromFile("book_regular.png")
        });

        var activitiesLabel = new Label
        {
            FontSize = 14,
            Margin = new Thickness(4, 0, 0, 0)
        };
        // With this format a count of 5 shows as "5 Activities"; a count of 1 still shows the
        // plural.
        activitiesLabel.SetBinding(Label.TextProperty,
            new Binding(nameof(InitialExperienceModel.NumOfActivities), stringFormat: "{0} Activities"));
        activitiesLabel.SetValue(Label.TextColorProperty, FindResource("PathsBlack"));
        stats.Children.Add(activitiesLabel);

        stats.Children.Add(new Image
        {
            Margin = new Thickness(16, 1, 0, 0),
            HeightRequest = 16,
            WidthRequest = 16,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Start,
            Source = ImageSource.FromFile("clock_regular.png")
        });

        var lengthLabel = new Label
        {
            Margin = new Thickness(4, 0, 0, 0),
            FontSize = 14
        };
        // Without a format string, the length appears as the bound property's own text form.
        lengthLabel.SetBinding(Label.TextProperty, nameof(InitialExperienceModel.AverageActivityLength));
        lengthLabel.SetValue(Label.TextColorProperty, FindResource("PathsBlack"));
        stats.Children.Add(lengthLabel);

        details.Children.Add(stats);
        row.Children.Add(details);
        card.Content = row;

        return card;
    }

    /// <summary>
    /// Page resources win over application resources with the same key; null comes back when
    /// neither holds the key or there is no current application.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }
}
