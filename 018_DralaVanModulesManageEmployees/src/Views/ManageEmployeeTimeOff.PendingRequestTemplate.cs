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
		/// Builds one row of the time-off list; the returned Grid is the template root, and each
		/// row's BindingContext is a single time-off request item.
		/// </summary>
		internal object LoadDataTemplate()
		{
			RowDefinition rowDefinition = new RowDefinition { Height = GridLength.Auto };
			RowDefinition rowDefinition2 = new RowDefinition { Height = GridLength.Auto };
			RowDefinition rowDefinition3 = new RowDefinition { Height = GridLength.Auto };
			RowDefinition rowDefinition4 = new RowDefinition { Height = GridLength.Auto };
			RowDefinition rowDefinition5 = new RowDefinition { Height = GridLength.Auto };
			ColumnDefinition columnDefinition = new ColumnDefinition { Width = GridLength.Auto };
			ColumnDefinition columnDefinition2 = new ColumnDefinition { Width = GridLength.Star };
			// Third column is fixed at 50 so the chevron keeps a constant slot while the star
			// column absorbs the remaining width.
			ColumnDefinition columnDefinition3 = new ColumnDefinition { Width = new GridLength(50d) };

			Grid grid4 = new Grid
			{
				Margin = new Thickness(0d),
				ColumnSpacing = 0d,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				RowSpacing = 0d,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			grid4.RowDefinitions.Add(rowDefinition);
			grid4.RowDefinitions.Add(rowDefinition2);
			grid4.RowDefinitions.Add(rowDefinition3);
			grid4.RowDefinitions.Add(rowDefinition4);
			grid4.RowDefinitions.Add(rowDefinition5);
			grid4.ColumnDefinitions.Add(columnDefinition);
			grid4.ColumnDefinitions.Add(columnDefinition2);
			grid4.ColumnDefinitions.Add(columnDefinition3);

			TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			// The row's BindingContext is the request item, so the command is looked up on the
			// enclosing ManageEmployeeTimeOff's BindingContext via FindAncestor; binding directly
			// would search the item for ShowDetailsCommand.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(
				"BindingContext.ShowDetailsCommand",
				source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(ManageEmployeeTimeOff))));
			// Passes the whole request item as the parameter, so the details command receives the
			// tapped request itself.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			// Attached to the Grid so a tap anywhere in the row triggers the command.
			grid4.GestureRecognizers.Add(tapGestureRecognizer);

			Label label = new Label
			{
				Margin = new Thickness(24d, 12d, 0d, 0d),
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(label, 0);
			Grid.SetColumn(label, 0);
			Grid.SetColumnSpan(label, 2);
			label.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
			label.SetBinding(Label.TextProperty, new Binding("WhenSubmitted"));
			grid4.Children.Add(label);

			SvgCachedImage item = new SvgCachedImage
			{
				Margin = new Thickness(24d, 0d),
				HeightRequest = 15d,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 9d
			};
			Grid.SetRow(item, 0);
			// Spans rows 0 to 3, so the chevron is centered against the text rows but not the
			// divider row.
			Grid.SetRowSpan(item, 4);
			// Column index 3 is one past the three defined columns; a Grid clamps it to the last
			// column, so the chevron lands in the 50-wide column.
			Grid.SetColumn(item, 3);
			item.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
			grid4.Children.Add(item);

			Label label2 = new Label
			{
				Margin = new Thickness(24d, 0d, 0d, 0d),
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(label2, 1);
			Grid.SetColumn(label2, 0);
			label2.SetDynamicResource(VisualElement.StyleProperty, "H4");
			label2.SetBinding(Label.TextProperty, new Binding("HoursTakenFormatted"));
			grid4.Children.Add(label2);

			Label label3 = new Label
			{
				HorizontalOptions = LayoutOptions.StartAndExpand,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// Sits beside the hours in the star column, so the two read as one line, such as hours
			// followed by the benefit code.
			Grid.SetRow(label3, 1);
			Grid.SetColumn(label3, 1);
			label3.SetDynamicResource(VisualElement.StyleProperty, "H4");
			label3.SetBinding(Label.TextProperty, new Binding("BenefitCode"));
			grid4.Children.Add(label3);

			Label label4 = new Label
			{
				Margin = new Thickness(24d, 0d, 0d, 0d),
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			Grid.SetRow(label4, 2);
			Grid.SetColumn(label4, 0);
			Grid.SetColumnSpan(label4, 2);
			label4.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
			label4.SetBinding(Label.TextProperty, new Binding("TimeOffDateFormatted"));
			grid4.Children.Add(label4);

			StackLayout stackLayout = new StackLayout
			{
				Margin = new Thickness(24d, 0d, 10d, 12d),
				Orientation = StackOrientation.Horizontal,
				Spacing = 10d
			};
			Grid.SetRow(stackLayout, 3);
			Grid.SetColumn(stackLayout, 0);
			// Span of 4 exceeds the three columns and is clamped, so the status line spans the
			// full row width.
			Grid.SetColumnSpan(stackLayout, 4);

			SvgCachedImage item2 = new SvgCachedImage
			{
				HeightRequest = 15d,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				WidthRequest = 20d
			};
			item2.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("ellipsis_gray"));
			stackLayout.Children.Add(item2);

			Label item3 = new Label
			{
				HorizontalOptions = LayoutOptions.Start,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			// These Grid attached values have no effect here because the label's parent is the
			// StackLayout, not a Grid.
			Grid.SetRow(item3, 0);
			Grid.SetColumn(item3, 0);
			Grid.SetColumnSpan(item3, 2);
			item3.SetDynamicResource(VisualElement.StyleProperty, "Body_Regular");
			item3.SetBinding(Label.TextProperty, new Binding("StatusFormatted"));
			stackLayout.Children.Add(item3);
			grid4.Children.Add(stackLayout);

			BoxView item4 = new BoxView
			{
				HeightRequest = 1d,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			// Row 4 is the last Auto row; HeightRequest of 1 keeps the divider one unit tall.
			Grid.SetRow(item4, 4);
			Grid.SetColumn(item4, 0);
			Grid.SetColumnSpan(item4, 4);
			item4.SetDynamicResource(VisualElement.StyleProperty, "Gray_Separator");
			grid4.Children.Add(item4);

			return grid4;
		}
	}
}
