/*
 * Builds in code the list item for one completed path. The item is a vertical stack: a top
 * separator, a tappable white card holding a circular thumbnail and a bold name, and a bottom
 * separator. Most bindings have no source, so they resolve against the item's own data.
 * FindResource finds named resources by searching parentValues first and the application resources
 * second. FindReference finds the element named ContentAreaCompleted, and the tap command is bound
 * to that element.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.Paths.Views;
[XamlFilePath("Views/MyPaths.xaml")]
public partial class MyPaths : ContentPage
{
    private sealed partial class CompletedPathTemplate
    {
        /// <summary>
        /// Each call creates a new element tree, so no view instance is shared between items.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // The four components are red, green, blue and alpha fractions from 0 to 1. Both
            // separators use this one color instance.
            var separatorColor = new Color(0.8901961f, 0.9098039f, 0.92941177f, 1f);

            var topSeparator = new BoxView
            {
                BackgroundColor = separatorColor,
                HeightRequest = 1d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };
            // Shows the top separator depending on the item's Index, passed through the
            // IsZeroConverter resource.
            topSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Index", converter: (IValueConverter)FindResource("IsZeroConverter")));

            var card = new Frame
            {
                Padding = new Thickness(0d),
                CornerRadius = 0f,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            card.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));

            var tapGesture = new TapGestureRecognizer();
            // Takes OpenPathCommand from the named element's BindingContext rather than from the
            // item, so every card invokes the same command.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenPathCommand", source: FindReference("ContentAreaCompleted")));
            // The path "." passes the bound item itself as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            card.GestureRecognizers.Add(tapGesture);

            var row = new StackLayout
            {
                Padding = new Thickness(16d),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };

            var thumbnail = new Image
            {
                HeightRequest = 40d,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 40d,
                Clip = new EllipseGeometry
                {
                    Center = new Point(20d, 20d),
                    RadiusX = 20d,
                    RadiusY = 20d
                }
            };
            thumbnail.SetBinding(Image.SourceProperty, new Binding("ThumbnailImageUrl"));
            row.Children.Add(thumbnail);

            var nameSpan = new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16d
            };
            nameSpan.SetBinding(Span.TextProperty, new Binding("CollectionName"));
            nameSpan.SetValue(Span.TextColorProperty, FindResource("PathsBlack"));

            var formattedName = new FormattedString();
            formattedName.Spans.Add(nameSpan);

            var nameLabel = new Label
            {
                Margin = new Thickness(8d, 0d, 0d, 0d),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FormattedText = formattedName
            };
            row.Children.Add(nameLabel);

            card.Content = row;

            var bottomSeparator = new BoxView
            {
                BackgroundColor = separatorColor,
                HeightRequest = 1d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start
            };

            // The children are added in order, so the separators sit above and below the card.
            var root = new StackLayout();
            root.Children.Add(topSeparator);
            root.Children.Add(card);
            root.Children.Add(bottomSeparator);
            return root;
        }

        private object FindResource(string key)
        {
            // The first matching entry wins, so the order of parentValues sets precedence. Entries
            // that are not a VisualElement are skipped.
            foreach (object parent in parentValues)
            {
                if (parent is VisualElement element && element.Resources.TryGetValue(key, out object value))
                    return value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object applicationValue))
                return applicationValue;

            // Callers use the result without a check, passing it to SetValue or casting it to a
            // converter.
            return null;
        }

        private object FindReference(string name)
        {
            // The scopes are tried in the listed order, and a null scope is skipped by the
            // null-conditional call.
            foreach (INameScope scope in new INameScope[] { _scope183, _scope180, _scope179, _scope174, _scope169, _scope25, _scope9, _scope0 })
            {
                object element = scope?.FindByName(name);
                if (element != null)
                    return element;
            }

            // Returns null when no scope contains the name; the command binding then receives null
            // as its source.
            return null;
        }
    }
}
