/*
 * Builds the page's constructor wiring and, in code rather than markup, the card view used for
 * each collection item in the non-manager list. The constructor sets up the markup-defined
 * elements before the view model becomes the binding context. The card binds to
 * InitialExperienceModel properties, while its tap gesture reaches past the item to a command on
 * the NonManagersContainer element's binding context. Text colours come from LookupResource, which
 * searches page resources before application resources.
 */
using Microsoft.Maui.Controls.Shapes;
using Zallaria.ExtensionMethods;
using DralaVan.Modules.Paths.Extensions;
using DralaVan.Modules.Paths.Models;
using DralaVan.Modules.Paths.ViewModels;
using DralaVan.Shared.Interfaces;

namespace DralaVan.Modules.Paths.Views;

public partial class MyPaths : ContentPage
{
    /// <summary>
    /// The view model is supplied by the caller, typically dependency injection, and is passed
    /// through LinkAuthNoErrorAlert with this page before being bound.
    /// </summary>
    public MyPaths(MyPathsViewModel viewModel)
    {
        // Must run first so named elements such as NonManagersContainer exist before any template
        // refers to them.
        InitializeComponent();
        // The value returned by LinkAuthNoErrorAlert, not necessarily the original view model
        // reference, becomes the binding context.
        BindingContext = viewModel.LinkAuthNoErrorAlert(this);
    }

    /// <summary>
    /// Resolves a resource key by checking the page's own dictionary first, so page-level entries
    /// override application-level ones; returns null when neither has the key.
    /// </summary>
    private object LookupResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        // When Application.Current is null the conditional access yields null, the comparison with
        // true is false, and the method returns null.
        return Application.Current?.Resources.TryGetValue(key, out value) == true ? value : null;
    }

    /// <summary>
    /// Each card is a tappable frame holding a 40×40 circular thumbnail beside the collection name
    /// and a row of activity count and average length, each with an icon.
    /// </summary>
    private IView LoadDataTemplate() =>
        new Frame
        {
            Margin = new Thickness(0, 0, 0, 12),
            Padding = new Thickness(16, 8),
            HasShadow = false,
            BackgroundColor = Colors.White,
            GestureRecognizers =
            {
                new TapGestureRecognizer()
                    .Bind(TapGestureRecognizer.CommandProperty, "BindingContext.OnCollectionTappedCommand", source: NonManagersContainer)
                    .Bind(TapGestureRecognizer.CommandParameterProperty, ".")
            },
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new Image
                    {
                        // The ellipse clip is centred at (20, 20) with radius 20, matching the
                        // 40×40 size so the thumbnail renders as a full circle.
                        HeightRequest = 40,
                        VerticalOptions = LayoutOptions.Center,
                        WidthRequest = 40,
                        Clip = new EllipseGeometry { Center = new Point(20, 20), RadiusX = 20, RadiusY = 20 }
                    }.Bind(Image.SourceProperty, nameof(InitialExperienceModel.Thumbnail)),
                    new StackLayout
                    {
                        Margin = new Thickness(8, 0, 0, 0),
                        Children =
                        {
                            new Label
                            {
                                Margin = new Thickness(0, 0, 0, 8),
                                FontSize = 16,
                                TextColor = new Color(0.105882354f, 0.27450982f, 0.47843137f, 1.0f)
                            }.Bind(Label.TextProperty, nameof(InitialExperienceModel.CollectionName)),
                            new StackLayout
                            {
                                Orientation = StackOrientation.Horizontal,
                                Children =
                                {
                                    new Image
                                    {
                                        Margin = new Thickness(0, 1, 3, 0),
                                        HeightRequest = 16,
                                        HorizontalOptions = LayoutOptions.Center,
                                        Source = "book_regular.png",
                                        VerticalOptions = LayoutOptions.Start,
                                        WidthRequest = 14
                                    },
                                    new Label
                                    {
                                        Margin = new Thickness(4, 0, 0, 0),
                                        FontSize = 14,
                                        TextColor = (Color)LookupResource("PathsBlack")
                                    }.Bind(Label.TextProperty, nameof(InitialExperienceModel.NumOfActivities), stringFormat: "{0} Activities"),
                                    new Image
                                    {
                                        Margin = new Thickness(16, 1, 0, 0),
                                        HeightRequest = 16,
                                        HorizontalOptions = LayoutOptions.Center,
                                        Source = "clock_regular.png",
                                        VerticalOptions = LayoutOptions.Start,
                                        WidthRequest = 16
                                    },
                                    new Label
                                    {
                                        Margin = new Thickness(4, 0, 0, 0),
                                        FontSize = 14,
                                        TextColor = (Color)LookupResource("PathsBlack")
                                    }.Bind(Label.TextProperty, nameof(InitialExperienceModel.AverageActivityLength))
                                }
                            }
                        }
                    }
                }
            }
        };
}
