/*
 * Builds, in code, the view for one pending time-off request in a list: a grid of auto-height rows
 * showing submission time, hours and benefit code, the time-off date, and a status line with an
 * icon, closed by a separator. Labels bind to properties of the item's binding context, while
 * tapping the grid runs a command taken from the enclosing ManageEmployeeTimeOff view's binding
 * context, with the item passed as parameter. Styles are looked up as dynamic resources, so they
 * follow resource changes after the view is built.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeOff : ContentView
{
	private sealed partial class PendingRequestTemplate
	{
		internal ManageEmployeeTimeOff root;

		/// <summary>
		/// Each call builds a new Grid and returns it as object, so every list item gets its own
		/// tree; the relative bindings inside resolve against whatever binding context the item
		/// container gives that grid.
		/// </summary>
		internal object LoadDataTemplate()
		{
			// Every row is Auto, so the grid's height is the sum of its contents' heights rather
			// than a share of the available space.
			RowDefinition submittedRow = new RowDefinition { Height = GridLength.Auto };
			RowDefinition hoursRow = new RowDefinition { Height = GridLength.Auto };
			RowDefinition dateRow = new RowDefinition { Height = GridLength.Auto };
			RowDefinition statusRow = new RowDefinition { Height = GridLength.Auto };
			RowDefinition separatorRow = new RowDefinition { Height = GridLength.Auto };
			// The hours column sizes to its text, the benefit column takes all remaining width,
			// and the chevron column is fixed at 50 units.
			ColumnDefinition hoursColumn = new ColumnDefinition { Width = GridLength.Auto };
			ColumnDefinition benefitColumn = new ColumnDefinition { Width = GridLength.Star };
			ColumnDefinition chevronColumn = new ColumnDefinition { Width = new GridLength(50d) };

			Grid requestGrid = new Grid
			{
				Margin = new Thickness(0d),
				ColumnSpacing = 0d,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0d,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			requestGrid.RowDefinitions.Add(submittedRow);
			requestGrid.RowDefinitions.Add(hoursRow);
			requestGrid.RowDefinitions.Add(dateRow);
			requestGrid.RowDefinitions.Add(statusRow);
			requestGrid.RowDefinitions.Add(separatorRow);
			requestGrid.ColumnDefinitions.Add(hoursColumn);
			requestGrid.ColumnDefinitions.Add(benefitColumn);
			requestGrid.ColumnDefinitions.Add(chevronColumn);

			TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			// The item's own context is the request, so the command is reached by walking up to
			// the ManageEmployeeTimeOff ancestor and reading ShowDetailsCommand from its
			// BindingContext.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(
				"BindingContext.ShowDetailsCommand",
				source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ManageEmployeeTimeOff))));
			// The path "." passes the tapped request object itself as the command parameter.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			requestGrid.GestureRecognizers.Add(tapGestureRecognizer);

			Label whenSubmittedLabel = new Label
			{
				Margin = new Thickness(24d, 12d, 0d, 0d),
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(whenSubmittedLabel, 0);
			Grid.SetColumn(whenSubmittedLabel, 0);
			// Spanning both text columns lets the submitted text run past the width of the
			// auto-sized hours column.
			Grid.SetColumnSpan(whenSubmittedLabel, 2);
			// A dynamic resource reference is re-applied if the "Body_Regular" entry is replaced,
			// unlike a one-time lookup.
			whenSubmittedLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
			whenSubmittedLabel.SetBinding(Label.TextProperty, new Binding("WhenSubmitted"));
			requestGrid.Children.Add(whenSubmittedLabel);

			SvgCachedImage chevronImage = new SvgCachedImage
			{
				Margin = new Thickness(24d, 0d),
				HeightRequest = 15d,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 9d
			};
			Grid.SetRow(chevronImage, 0);
			Grid.SetRowSpan(chevronImage, 4);
			Grid.SetColumn(chevronImage, 3);
			// The converter turns the name string into an image source the same way a XAML
			// attribute string would be converted.
			chevronImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
			requestGrid.Children.Add(chevronImage);

			Label hoursTakenLabel = new Label
			{
				Margin = new Thickness(24d, 0d, 0d, 0d),
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// Hours and benefit code share row 1; only the hours label has a left margin, so the
			// benefit code sits directly after the hours text.
			Grid.SetRow(hoursTakenLabel, 1);
			Grid.SetColumn(hoursTakenLabel, 0);
			hoursTakenLabel.SetDynamicResource(VisualElement.StyleProperty, "H4");
			hoursTakenLabel.SetBinding(Label.TextProperty, new Binding("HoursTakenFormatted"));
			requestGrid.Children.Add(hoursTakenLabel);

			Label benefitCodeLabel = new Label
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(benefitCodeLabel, 1);
			Grid.SetColumn(benefitCodeLabel, 1);
			benefitCodeLabel.SetDynamicResource(VisualElement.StyleProperty, "H4");
			benefitCodeLabel.SetBinding(Label.TextProperty, new Binding("BenefitCode"));
			requestGrid.Children.Add(benefitCodeLabel);

			Label timeOffDateLabel = new Label
			{
				Margin = new Thickness(24d, 0d, 0d, 0d),
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(timeOffDateLabel, 2);
			Grid.SetColumn(timeOffDateLabel, 0);
			Grid.SetColumnSpan(timeOffDateLabel, 2);
			timeOffDateLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
			timeOffDateLabel.SetBinding(Label.TextProperty, new Binding("TimeOffDateFormatted"));
			requestGrid.Children.Add(timeOffDateLabel);

			// The 12-unit bottom margin pairs with the 12-unit top margin on the submitted label,
			// padding the content above the separator.
			StackLayout statusLayout = new StackLayout
			{
				Margin = new Thickness(24d, 0d, 10d, 12d),
				Orientation = StackOrientation.Horizontal,
				Spacing = 10d
			};
			Grid.SetRow(statusLayout, 3);
			Grid.SetColumn(statusLayout, 0);
			Grid.SetColumnSpan(statusLayout, 4);

			SvgCachedImage ellipsisImage = new SvgCachedImage
			{
				HeightRequest = 15d,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 20d
			};
			// The ellipsis icon is added before the status label, so it appears to the left in the
			// horizontal stack.
			ellipsisImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("ellipsis_gray"));
			statusLayout.Children.Add(ellipsisImage);

			Label statusLabel = new Label
			{
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(statusLabel, 0);
			Grid.SetColumn(statusLabel, 0);
			Grid.SetColumnSpan(statusLabel, 2);
			statusLabel.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
			statusLabel.SetBinding(Label.TextProperty, new Binding("StatusFormatted"));
			statusLayout.Children.Add(statusLabel);
			requestGrid.Children.Add(statusLayout);

			// HeightRequest of 1 makes a thin line, and the Auto separator row takes that height.
			BoxView separator = new BoxView
			{
				HeightRequest = 1d,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetRow(separator, 4);
			Grid.SetColumn(separator, 0);
			Grid.SetColumnSpan(separator, 4);
			separator.SetDynamicResource(VisualElement.StyleProperty, "Gray_Separator");
			requestGrid.Children.Add(separator);

			return requestGrid;
		}
	}
}
