/*
 * Builds in code the list cell for one upcoming celebration. The cell is a three-column grid:
 * photo or initials, then name and event text, then an add-post or view-post action.
 * LoadDataTemplate creates a new ViewCell. Its controls bind to the item's Employee, EventDate,
 * IsAnniversary and PostId values, and its tap commands bind to the nearest
 * UpcomingCelebrationsViewModel ancestor. Converters and styles are looked up in application-wide
 * resources through FindResource. Pairs of controls bind the same value through converters named
 * as inverses: photo against initials, birthday against anniversary text, and add against view.
 */
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.CompanyEngagement.Extensions;
using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class UpcomingCelebrations : ContentPage
{
	private sealed partial class CelebrationItemTemplate
	{
		/// <summary>
		/// Each call builds a fresh control tree, so no controls are shared between cells. The
		/// return value is always the ViewCell made at the end.
		/// </summary>
		internal object LoadDataTemplate()
		{
			// Sized 50 by 50 to match the initials frame, so either one fills the same spot. If
			// loading fails after the single retry, the "profile_placeholder" image is shown.
			var profileImage = new CachedImage
			{
				StyleId = "upcomingCelebrationEmployeeProfileImage",
				Aspect = Aspect.AspectFit,
				AutomationId = "upcomingCelebrationEmployeeProfileImage",
				BitmapOptimizations = true,
				DownsampleToViewSize = true,
				ErrorPlaceholder = (ImageSource)new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("profile_placeholder"),
				HeightRequest = 50d,
				RetryCount = 1,
				WidthRequest = 50d
			};
			// If the converter key is not in the resources, FindResource gives null, the as-cast
			// stays null, and the binding runs without a converter.
			profileImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("Employee.PhotoUrl", converter: FindResource("InverseIsNullOrEmptyToBoolConverter") as IValueConverter));
			profileImage.SetBinding(CachedImage.SourceProperty, new Binding("Employee.PhotoUrl"));
			// Crops the downloaded photo to a circle with a light border.
			profileImage.Transformations.Add(new CircleTransformation
			{
				BorderHexColor = "#DFE1E5",
				BorderSize = 15d
			});

			var initialsLabel = new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			// TextColor is set locally after the style. In MAUI a local value takes precedence
			// over a style setter, so white wins over any color H3 defines.
			initialsLabel.SetValue(VisualElement.StyleProperty, FindResource("H3"));
			initialsLabel.SetBinding(Label.TextProperty, new Binding("Employee.NameInitials"));
			initialsLabel.SetValue(Label.TextColorProperty, FindResource("White"));

			// A CornerRadius of 25 is half the 50 width and height, which makes the frame a
			// circle.
			var initialsFrame = new Frame
			{
				Padding = new Thickness(0d),
				CornerRadius = 25f,
				HasShadow = false,
				HeightRequest = 50d,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.End,
				WidthRequest = 50d,
				Content = initialsLabel
			};
			initialsFrame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Employee.InitialsColor"));
			initialsFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("Employee.PhotoUrl", converter: FindResource("IsNullOrEmptyToBoolConverter") as IValueConverter));

			var photoLayout = new StackLayout
			{
				Margin = new Thickness(5d, 0d, 5d, 0d),
				Padding = new Thickness(0d, 3d, 0d, 0d),
				Spacing = 0d,
				VerticalOptions = LayoutOptions.StartAndExpand
			};
			// Row 0 with a span of 2 covers rows 0 and 1 of column 0.
			Grid.SetRow(photoLayout, 0);
			Grid.SetColumn(photoLayout, 0);
			Grid.SetRowSpan(photoLayout, 2);
			photoLayout.Children.Add(profileImage);
			photoLayout.Children.Add(initialsFrame);

			var fullNameLabel = new Label
			{
				Margin = new Thickness(5d, 0d, 8d, 0d),
				AutomationId = "FullName",
				HorizontalOptions = LayoutOptions.StartAndExpand
			};
			fullNameLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));
			fullNameLabel.SetBinding(Label.TextProperty, new Binding("Employee.FullName"));

			var nameLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand
			};
			Grid.SetRow(nameLayout, 0);
			Grid.SetColumn(nameLayout, 1);
			nameLayout.Children.Add(fullNameLabel);

			var birthdayLabel = new Label
			{
				LineBreakMode = LineBreakMode.WordWrap,
				Margin = new Thickness(5d, 0d, 0d, 0d),
				MinimumWidthRequest = 150d
			};
			// Sits in column 1 from row 1 and spans into the Auto-height row 2, so wrapped text
			// can grow the cell.
			Grid.SetRow(birthdayLabel, 1);
			Grid.SetColumn(birthdayLabel, 1);
			Grid.SetRowSpan(birthdayLabel, 2);
			birthdayLabel.SetBinding(VisualElement.StyleProperty, new Binding("Body_Regular_FontSize18"));
			// Shown when IsAnniversary is false. The anniversary label occupies the same grid cell
			// with the opposite visibility.
			birthdayLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAnniversary", converter: FindResource("InverseBoolConverter") as IValueConverter));
			birthdayLabel.SetBinding(Label.TextProperty, new Binding("EventDate.DisplayDate"));

			// The three spans concatenate. For example, "Mar 3", 5 and "Engineer" read "Mar 3 • 5
			// Years • Engineer". TargetNullValue gives an empty span when a value is null.
			var dateSpan = new Span();
			dateSpan.SetBinding(Span.TextProperty, new Binding("EventDate.DisplayDate"));
			var yearsSpan = new Span();
			yearsSpan.SetBinding(Span.TextProperty, new Binding("EventDate.WorkAnniversaryYears", stringFormat: " • {0} Years") { TargetNullValue = "" });
			var jobTitleSpan = new Span();
			jobTitleSpan.SetBinding(Span.TextProperty, new Binding("Employee.JobTitle", stringFormat: " • {0}") { TargetNullValue = "" });
			var anniversaryText = new FormattedString();
			anniversaryText.Spans.Add(dateSpan);
			anniversaryText.Spans.Add(yearsSpan);
			anniversaryText.Spans.Add(jobTitleSpan);

			var anniversaryLabel = new Label
			{
				LineBreakMode = LineBreakMode.WordWrap,
				MinimumWidthRequest = 150d,
				Margin = new Thickness(5d, 0d, 0d, 0d)
			};
			anniversaryLabel.SetBinding(VisualElement.StyleProperty, new Binding("Body_Regular_FontSize18"));
			Grid.SetRow(anniversaryLabel, 1);
			Grid.SetColumn(anniversaryLabel, 1);
			Grid.SetRowSpan(anniversaryLabel, 2);
			// Visible only when IsAnniversary is true, the reverse of the birthday label above.
			anniversaryLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAnniversary"));
			anniversaryLabel.FormattedText = anniversaryText;

			var addPostImage = new SvgCachedImage
			{
				Margin = new Thickness(0d, 0d, 5d, 0d),
				HeightRequest = 20d,
				Source = (ImageSource)new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("add"),
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 20d
			};
			// The add icon shows when PostId passes IsNullOrEmptyGuidToBoolConverter, which is the
			// state opposite to the view-post label.
			addPostImage.SetBinding(VisualElement.IsVisibleProperty, new Binding("PostId", converter: FindResource("IsNullOrEmptyGuidToBoolConverter") as IValueConverter));
			var addPostTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			// The cell's own binding context is the list item, so the command is found by walking
			// up to the ancestor whose binding context is UpcomingCelebrationsViewModel. The "."
			// parameter passes the item itself to the command.
			addPostTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AddPostCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(UpcomingCelebrationsViewModel))));
			addPostTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			addPostImage.GestureRecognizers.Add(addPostTap);

			var viewPostLabel = new Label
			{
				Margin = new Thickness(0d),
				AutomationId = "viewCelebrationPost",
				HorizontalOptions = LayoutOptions.EndAndExpand
			};
			viewPostLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));
			// The translated text is resolved once, when the cell is built, through
			// TranslateResourceExtension with no service provider.
			viewPostLabel.SetValue(Label.TextProperty, new TranslateResourceExtension { Text = "ViewPost" }.ProvideValue(null));
			viewPostLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("PostId", converter: FindResource("InverseIsNullOrEmptyGuidToBoolConverter") as IValueConverter));
			var viewPostTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			viewPostTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewPostCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(UpcomingCelebrationsViewModel))));
			viewPostTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			viewPostLabel.GestureRecognizers.Add(viewPostTap);

			var postLayout = new StackLayout
			{
				Padding = new Thickness(10d),
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// Column 2, spanning rows 0 and 1, beside the name and event text.
			Grid.SetRow(postLayout, 0);
			Grid.SetColumn(postLayout, 2);
			Grid.SetRowSpan(postLayout, 2);
			postLayout.Children.Add(addPostImage);
			postLayout.Children.Add(viewPostLabel);

			var grid = new Grid();
			// The first column is fixed at 60: the 50-wide photo plus its 5 left and 5 right
			// margins. The other columns split the rest 2 to 1. At 360 wide, 300 remain, giving
			// 200 for text and 100 for the action.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60d) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2d, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			// Two fixed 25-high rows hold the name and first text line, and the Auto row takes any
			// wrapped overflow.
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25d) });
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25d) });
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			grid.Children.Add(photoLayout);
			grid.Children.Add(nameLayout);
			grid.Children.Add(birthdayLabel);
			grid.Children.Add(anniversaryLabel);
			grid.Children.Add(postLayout);

			var contentLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(5d),
				Margin = new Thickness(5d)
			};
			contentLayout.Children.Add(grid);

			var rootLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};
			rootLayout.Children.Add(contentLayout);

			// The grid, wrapped in padded stacks, becomes the ViewCell's single view.
			return new ViewCell { View = rootLayout };
		}

		/// <summary>
		/// Returns null when there is no current Application or the key is absent. Callers cast
		/// with as, so a missing resource quietly becomes null.
		/// </summary>
		private static object FindResource(string key)
		{
			return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
		}
	}
}
