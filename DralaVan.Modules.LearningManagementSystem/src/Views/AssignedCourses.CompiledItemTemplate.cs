/*
 * Builds in code the list cell for one assigned course. Tapping the cell runs the page's
 * NavigateCommand with the row's item as parameter. The cell stacks the course name over three
 * due-date rows, each shown only while its own boolean is true, with a chevron at the right and a
 * separator below. Helper methods create the badges, progress icons and labels, and register every
 * image in the cell's own NameScope. Styles, colors and images come from application resources,
 * and a missing key throws InvalidOperationException while the cell is built.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Shared.Extensions;

namespace DralaVan.Modules.LearningManagementSystem.Views;

public partial class AssignedCourses : ContentPage
{
	private sealed partial class CourseRowTemplate
	{
		internal object LoadDataTemplate()
		{
			var cell = new ViewCell();
			// The scope is attached to the cell before any binding is made, so FindReference can
			// search this cell's names first.
			var scope = new NameScope();
			NameScope.SetNameScope(cell, scope);

			var root = new StackLayout
			{
				Padding = new Thickness(0),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			root.SetValue(VisualElement.BackgroundColorProperty, StaticResource("bg-surface"));

			var tap = new TapGestureRecognizer();
			// The source is the element named vwAssignedCourses, so the path reaches the page's
			// command through that element's BindingContext rather than the row item's. If no
			// scope holds that name, building the cell throws.
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateCommand", source: FindReference(scope, "vwAssignedCourses")));
			// "." binds the whole row item, so the command receives the course that was tapped.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			tap.NumberOfTapsRequired = 1;
			root.GestureRecognizers.Add(tap);

			var row = new StackLayout
			{
				Padding = new Thickness(20, 15, 0, 15),
				Orientation = StackOrientation.Horizontal,
				Spacing = 0
			};

			var details = new StackLayout
			{
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Orientation = StackOrientation.Vertical,
				Spacing = 5,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			var lines = new StackLayout { Orientation = StackOrientation.Vertical };

			var nameLabel = new Label();
			nameLabel.SetBinding(Element.AutomationIdProperty, "Name");
			nameLabel.SetValue(VisualElement.StyleProperty, StaticResource("H4"));
			nameLabel.SetBinding(Label.TextProperty, "Name");
			lines.Children.Add(nameLabel);

			var overdue = new StackLayout { Orientation = StackOrientation.Horizontal };
			// The three due-date rows are bound independently, so an item with more than one of
			// these flags true shows more than one row.
			overdue.SetBinding(VisualElement.IsVisibleProperty, "IsOverdue");
			overdue.Children.Add(CreateDueDateBadge(scope, "LateBorderStyle", "imgCalendar", "calendar-check-line-red.svg", "Red400"));
			overdue.Children.Add(CreateProgressImage(scope, "imgProgressOverdue", new Thickness(5, 0, 0, 0), LayoutOptions.Center));
			overdue.Children.Add(CreateProgressLabel(new Thickness(5, 0, 10, 0), true));
			lines.Children.Add(overdue);

			var upcoming = new StackLayout { Orientation = StackOrientation.Horizontal };
			upcoming.SetBinding(VisualElement.IsVisibleProperty, "HasUpcomingDueDate");
			upcoming.Children.Add(CreateDueDateBadge(scope, "OnTimeBorderStyle", "imgCalendarHasUpcomingDueDate", "calendar-check-line-blue.svg", "Blue400"));
			upcoming.Children.Add(CreateProgressImage(scope, "imgProgress2", new Thickness(5, 0, 0, 0), LayoutOptions.Center));
			upcoming.Children.Add(CreateProgressLabel(new Thickness(5, 0, 10, 0), true));
			lines.Children.Add(upcoming);

			var noDueDate = new StackLayout { Orientation = StackOrientation.Horizontal };
			noDueDate.SetBinding(VisualElement.IsVisibleProperty, "NoDueDate");
			noDueDate.Margin = new Thickness(0, 5, 0, 0);
			// Passing null leaves the image's default vertical options, unlike the two rows above,
			// which centre it.
			noDueDate.Children.Add(CreateProgressImage(scope, "imgProgressNoDueDate", new Thickness(0, 0, 0, 0), null));
			noDueDate.Children.Add(CreateProgressLabel(new Thickness(5, 0, 0, 0), false));
			lines.Children.Add(noDueDate);

			details.Children.Add(lines);
			row.Children.Add(details);

			var chevron = new FFImageLoading.Maui.SvgCachedImage
			{
				Margin = new Thickness(20, 0, 20, 0),
				AutomationId = "imgChevronTasks",
				HeightRequest = 15,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 9
			};
			Register(scope, "imgChevronTasks", chevron);
			// This image's source goes through the FFImageLoading converter, while all the others
			// go through ImageResource.
			chevron.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
			row.Children.Add(chevron);

			root.Children.Add(row);

			var separator = new BoxView();
			separator.SetValue(VisualElement.StyleProperty, StaticResource("Gray_Separator"));
			root.Children.Add(separator);

			cell.View = root;
			return cell;
		}

		/// <summary>
		/// Builds a rounded badge with a 16x16 calendar icon and the DueDateDisplay text. The
		/// border style and text colour are resource keys, for example LateBorderStyle with Red400
		/// for the overdue row.
		/// </summary>
		private static Border CreateDueDateBadge(NameScope scope, string borderStyleKey, string imageName, string imageSource, string textColorKey)
		{
			var border = new Border();
			border.SetValue(VisualElement.StyleProperty, StaticResource(borderStyleKey));
			border.StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(5, 5, 5, 5) };

			var content = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			var calendar = CreateImage(scope, imageName, imageSource, 16, new Thickness(5, 5, 0, 5));
			content.Children.Add(calendar);

			var dueDate = new Label
			{
				VerticalTextAlignment = TextAlignment.Center,
				Margin = new Thickness(5, 0, 8, 0)
			};
			dueDate.SetBinding(Label.TextProperty, "DueDateDisplay");
			dueDate.SetValue(Label.TextColorProperty, StaticResource(textColorKey));
			content.Children.Add(dueDate);

			border.Content = content;
			return border;
		}

		/// <summary>
		/// Every progress icon uses the same SVG at 20x20. Only the registered name, margin and
		/// optional vertical alignment vary.
		/// </summary>
		private static FFImageLoading.Maui.SvgCachedImage CreateProgressImage(NameScope scope, string name, Thickness margin, LayoutOptions? verticalOptions)
		{
			var image = CreateImage(scope, name, "progress-2-line.svg", 20, margin);
			if (verticalOptions.HasValue)
			{
				image.VerticalOptions = verticalOptions.Value;
			}
			return image;
		}

		/// <summary>
		/// The name serves as the AutomationId, the NameScope entry and, if none is set, the
		/// StyleId, so each name must be unique within one cell.
		/// </summary>
		private static FFImageLoading.Maui.SvgCachedImage CreateImage(NameScope scope, string name, string source, double size, Thickness margin)
		{
			var image = new FFImageLoading.Maui.SvgCachedImage
			{
				AutomationId = name,
				WidthRequest = size,
				HeightRequest = size
			};
			Register(scope, name, image);
			image.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, ImageResource(source));
			image.Margin = margin;
			return image;
		}

		/// <summary>
		/// Only the label's margin and its optional vertical centring differ between rows. The text
		/// is always PercentCompleteDisplay in fg-muted.
		/// </summary>
		private static Label CreateProgressLabel(Thickness margin, bool centerVertically)
		{
			var label = new Label();
			label.SetBinding(Label.TextProperty, "PercentCompleteDisplay");
			label.SetValue(Label.TextColorProperty, StaticResource("fg-muted"));
			label.Margin = margin;
			if (centerVertically)
			{
				label.VerticalTextAlignment = TextAlignment.Center;
			}
			return label;
		}

		private static void Register(NameScope scope, string name, Element element)
		{
			((INameScope)scope).RegisterName(name, element);
			// An existing StyleId is kept, and only an unset one takes the scope name.
			if (element.StyleId == null)
			{
				element.StyleId = name;
			}
		}

		/// <summary>
		/// Scopes are searched from the innermost outward, template first and _scope0 last, and the
		/// first match wins. A name found in no scope throws.
		/// </summary>
		private object FindReference(NameScope templateScope, string name)
		{
			foreach (INameScope scope in new INameScope[] { templateScope, _scope102, _scope85, _scope19, _scope7, _scope0 })
			{
				object element = scope.FindByName(name);
				if (element != null)
				{
					return element;
				}
			}
			throw new InvalidOperationException($"Can not find the object referenced by `{name}`");
		}

		private static object StaticResource(string key)
		{
			// A null Application.Current is treated like a missing key, so the template can only
			// be built while the application and its resources exist.
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object value))
			{
				return value;
			}
			throw new InvalidOperationException($"StaticResource not found for key {key}");
		}

		private static object ImageResource(string source)
		{
			// The extension is evaluated directly with no service provider, so it returns the
			// image source for the given resource path straight away.
			return ((IMarkupExtension)new ImageResourceExtension { Source = source }).ProvideValue(null);
		}
	}
}
