/*
 * Builds the row template for the 1:1s list and assigns it to lvOneOnOnesList. Each row is a
 * ViewCell holding a vertical stack: a horizontal band with a round profile image beside three
 * labels (start time, full name, title), then a thin divider. Tapping a row runs a command from
 * vwOneOnOnes's binding context and passes it the row's item. Each label gets an AutomationId
 * built from the item's Pk.
 */
namespace DralaVan.Modules.OneOnOnes.Views;

using Extensions;
using FFImageLoading.Maui;

/// <summary>
/// Item template for the 1:1s list.
/// </summary>
public partial class OneOnOnes
{
    private void CreateOneOnOneDataTemplate()
    {
        // The lambda is a factory that the list calls for each cell it creates, so no control is
        // shared between rows.
        var rDataTemplate = new DataTemplate(() =>
        {
            var cell = new ViewCell();

            var cellStack = new StackLayout
            {
                Spacing = 0,
            };

            var tProfile = new TapGestureRecognizer();
            // The path starts at BindingContext and the source is vwOneOnOnes, so the command is
            // looked up on that view's context rather than on the row item, which is a cell's
            // default source.
            tProfile.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.GoToDetailsCommand", source: vwOneOnOnes));
            // "." binds the whole row item, so the command receives the item itself as its
            // parameter.
            tProfile.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tProfile.NumberOfTapsRequired = 1;
            // Attached to the outer stack, so taps on the image, the labels or the divider all
            // reach it.
            cellStack.GestureRecognizers.Add(tProfile);

            var stackLayoutImage = new StackLayout
            {
                Padding = 0,
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
            };

            // RetryCount 0 means a failed load is not retried, and ErrorPlaceholder shows in its
            // place; downsampling to 48 by 48 matches the requested size.
            var profileImage = new CachedImage
            {
                AutomationId = "profileImage",
                WidthRequest = 48,
                HeightRequest = 48,
                Margin = new Thickness(16, 16, 8, 16),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start,
                IsVisible = true,
                Aspect = Aspect.AspectFit,
                BitmapOptimizations = true,
                DownsampleHeight = 48,
                DownsampleToViewSize = true,
                DownsampleWidth = 48,
                ErrorPlaceholder = ImageSource.FromFile("profile_placeholder"),
                LoadingPlaceholder = ImageSource.FromFile("profile_loading_placeholder"),
                RetryCount = 0,
            };
            // The URL is read from the item's DisplayUser, not from the item directly.
            profileImage.SetBinding(CachedImage.SourceProperty, new Binding("DisplayUser.ProfileImageUrl"));

            // Crops the loaded image to a circle drawn with a border in the given hex colour.
            profileImage.Transformations.Add(new FFImageLoading.Transformations.CircleTransformation
            {
                BorderHexColor = "#DFE1E5",
                BorderSize = 15,
            });

            stackLayoutImage.Children.Add(profileImage);

            // StartAndExpand lets this label column take the width left over beside the image.
            var stackLayoutId = new StackLayout
            {
                Margin = new Thickness(8, 16, 16, 16),
                Spacing = 8,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
            };

            var lblTimeFormatted = new Label
            {
                Style = (Style)Application.Current.Resources["Body_Regular"],
                IsVisible = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            // For an item whose Pk is 7 this yields "Time 7"; the name and title labels follow the
            // same pattern with "Name" and "Title".
            lblTimeFormatted.SetBinding(Element.AutomationIdProperty, new Binding("Pk", stringFormat: "Time {0}"));
            // When StartTime is null the label shows the translated "NotScheduled" text instead of
            // staying empty; otherwise its day and time, as the details page writes them.
            lblTimeFormatted.SetBinding(Label.TextProperty, new Binding("StartTime", stringFormat: "{0:dddd, MMMM d, yyyy h:mm tt}")
            {
                TargetNullValue = new TranslateResourceExtension { Text = "NotScheduled" }.ProvideValue(null),
            });
            stackLayoutId.Children.Add(lblTimeFormatted);

            var lblFullNameFormatted = new Label
            {
                Style = (Style)Application.Current.Resources["H4"],
                IsVisible = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            lblFullNameFormatted.SetBinding(Element.AutomationIdProperty, new Binding("Pk", stringFormat: "Name {0}"));
            lblFullNameFormatted.SetBinding(Label.TextProperty, new Binding("DisplayUser.FullName"));
            stackLayoutId.Children.Add(lblFullNameFormatted);

            var lblTitleFormatted = new Label
            {
                Style = (Style)Application.Current.Resources["Body_Regular"],
                IsVisible = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            lblTitleFormatted.SetBinding(Element.AutomationIdProperty, new Binding("Pk", stringFormat: "Title {0}"));
            // The title line shows the item's own Name, while the line above shows
            // DisplayUser.FullName.
            lblTitleFormatted.SetBinding(Label.TextProperty, new Binding("Name"));
            stackLayoutId.Children.Add(lblTitleFormatted);

            stackLayoutImage.Children.Add(stackLayoutId);

            cellStack.Children.Add(stackLayoutImage);

            // A one-unit-high ContentView filled with Gray100 serves as the divider under each
            // row.
            var cellBorder = new ContentView
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = (Color)Application.Current.Resources["Gray100"],
            };

            cellStack.Children.Add(cellBorder);

            cell.View = cellStack;
            return cell;
        });

        // Replaces any earlier template, so calling this again rebuilds the factory but keeps the
        // same layout.
        lvOneOnOnesList.ItemTemplate = rDataTemplate;
    }
}
