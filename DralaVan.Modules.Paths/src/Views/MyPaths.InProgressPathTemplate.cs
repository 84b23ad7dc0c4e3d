/*
 * Builds in code the visual tree for one in-progress path row: a top separator, a tappable white
 * frame holding a round thumbnail, assignment and name labels, a due-date badge and a progress
 * readout, then a bottom separator. LoadDataTemplate creates new controls and bindings on each
 * call and returns the root StackLayout. Every binding path resolves against the row item.
 * GetResource looks up converters and colors in parentValues' resource dictionaries first, then in
 * the application's.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Paths.Helpers;

namespace DralaVan.Modules.Paths.Views;

public partial class MyPaths : ContentPage
{
	private sealed partial class InProgressPathTemplate
	{
		internal object LoadDataTemplate()
		{
			// Both separators share this fixed RGBA color instead of a resource lookup.
			var separatorColor = new Color(0.8901961f, 0.9098039f, 0.92941177f, 1f);
			var root = new StackLayout();

			var topSeparator = new BoxView
			{
				BackgroundColor = separatorColor,
				HeightRequest = 1d,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Start
			};
			// Visibility comes from Index through the IsZeroConverter resource. The cast allows
			// null, so a missing key leaves the binding with no converter.
			topSeparator.SetBinding(VisualElement.IsVisibleProperty, new Binding("Index", converter: (IValueConverter)GetResource("IsZeroConverter")));
			root.Children.Add(topSeparator);

			var contentArea = new Frame
			{
				Padding = new Thickness(0d),
				CornerRadius = 0f,
				HasShadow = false,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// SetValue copies the resource's value once. Unlike a dynamic resource, later changes
			// to "White" are not picked up.
			contentArea.SetValue(VisualElement.BackgroundColorProperty, GetResource("White"));

			var tapGesture = new TapGestureRecognizer();
			// The source is the frame, so the path reaches the item through the frame's
			// BindingContext. The item must therefore expose OpenPathCommand.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenPathCommand", source: contentArea));
			// Path "." passes the whole row item as the command parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			contentArea.GestureRecognizers.Add(tapGesture);

			var contentStack = new StackLayout
			{
				Padding = new Thickness(16d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};

			// The ellipse clip has center (20,20) and radius 20, which matches the 40×40 size and
			// makes the image a circle. Changing the size without changing the clip would crop or
			// misshape it.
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
			contentStack.Children.Add(thumbnail);

			var detailsStack = new StackLayout
			{
				Margin = new Thickness(8d, 0d, 0d, 0d),
				Spacing = 10d,
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			var assignmentLabel = new Label { FontSize = 14d };
			// The same AssignmentLabel value drives both visibility, through the converter, and
			// the text below.
			assignmentLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("AssignmentLabel", converter: (IValueConverter)GetResource("InverseIsNullOrEmptyToBoolConverter")));
			assignmentLabel.SetBinding(Label.TextProperty, new Binding("AssignmentLabel"));
			detailsStack.Children.Add(assignmentLabel);

			// The negative top and bottom margins pull this label toward its neighbours, which
			// partly cancels the stack's 10-unit spacing.
			var nameLabel = new Label { Margin = new Thickness(0d, -7d, 0d, -3d) };
			var nameSpan = new Span
			{
				FontAttributes = FontAttributes.Bold,
				FontSize = 16d
			};
			// FallbackValue appears only when the binding cannot resolve CollectionName. A null
			// value does not trigger it.
			nameSpan.SetBinding(Span.TextProperty, new Binding("CollectionName") { FallbackValue = "No Name" });
			nameSpan.SetValue(Span.TextColorProperty, GetResource("PathsBlack"));
			var nameText = new FormattedString();
			nameText.Spans.Add(nameSpan);
			nameLabel.FormattedText = nameText;
			detailsStack.Children.Add(nameLabel);

			var infoRow = new StackLayout
			{
				Padding = new Thickness(0d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};

			var dueDateFrame = new Frame
			{
				Margin = new Thickness(0d, 0d, 0d, 0d),
				Padding = new Thickness(0d),
				CornerRadius = 7f,
				HasShadow = false
			};
			// The whole badge is hidden unless the item's HasDueDate is true. Its background,
			// icon, text and text color all come from the item.
			dueDateFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDueDate"));

			var dueDateStack = new StackLayout
			{
				Padding = new Thickness(0d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};
			dueDateStack.SetBinding(VisualElement.BackgroundColorProperty, new Binding("DueDateBackgroundColor"));

			var dueDateIcon = new Image
			{
				Margin = new Thickness(8d, 4d, 0d, 2d),
				HeightRequest = 14d,
				HorizontalOptions = LayoutOptions.Center,
				TranslationY = 1d,
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = 14d
			};
			dueDateIcon.SetBinding(Image.SourceProperty, new Binding("DueDateIcon"));
			dueDateStack.Children.Add(dueDateIcon);

			var dueDateLabel = new Label
			{
				Margin = new Thickness(4d, 2d, 8d, 2d),
				FontSize = 14d,
				HorizontalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.WordWrap,
				TranslationY = 1d
			};
			dueDateLabel.SetBinding(Label.TextProperty, new Binding("TextBasedOnDate"));
			dueDateLabel.SetBinding(Label.TextColorProperty, new Binding("DueDateTextColor"));
			dueDateStack.Children.Add(dueDateLabel);

			dueDateFrame.Content = dueDateStack;
			infoRow.Children.Add(dueDateFrame);

			var progressStack = new StackLayout
			{
				Padding = new Thickness(0d),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Horizontal
			};
			// The item supplies this margin, so it controls the horizontal offset of the progress
			// readout.
			progressStack.SetBinding(View.MarginProperty, new Binding("ProgressLeftMargin"));

			var progressIcon = new Image
			{
				Margin = new Thickness(0d, 0d, 0d, 0d),
				HeightRequest = 24d,
				HorizontalOptions = LayoutOptions.Center,
				ScaleX = 1d,
				ScaleY = 1d,
				Source = ImageSource.FromFile("circle_quarter_stroke.png"),
				TranslationY = -2d,
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = 24d
			};
			progressStack.Children.Add(progressIcon);

			var progressLabel = new Label
			{
				Margin = new Thickness(4d, 0d, 0d, 0d),
				FontSize = 14d,
				HorizontalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.WordWrap,
				TranslationY = 1d
			};
			// The string format appends a percent sign, so a Progress of 42 renders as "42%".
			progressLabel.SetBinding(Label.TextProperty, new Binding("Progress", stringFormat: "{0}%"));
			progressStack.Children.Add(progressLabel);

			infoRow.Children.Add(progressStack);
			detailsStack.Children.Add(infoRow);
			contentStack.Children.Add(detailsStack);
			contentArea.Content = contentStack;
			root.Children.Add(contentArea);

			var bottomSeparator = new BoxView
			{
				BackgroundColor = separatorColor,
				HeightRequest = 1d,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.Start
			};
			// The bottom separator has no visibility binding, so every row ends with one.
			root.Children.Add(bottomSeparator);

			return root;
		}

		/// <summary>
		/// Returns the first match from the VisualElements in parentValues, in order, skipping
		/// entries that are not VisualElements. It then tries Application.Current. It returns null
		/// when no dictionary has the key, which callers cast or set as-is.
		/// </summary>
		private object GetResource(string key)
		{
			foreach (var value in parentValues)
			{
				if (value is VisualElement element && element.Resources.TryGetValue(key, out var resource))
				{
					return resource;
				}
			}

			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appResource))
			{
				return appResource;
			}

			return null;
		}
	}
}
