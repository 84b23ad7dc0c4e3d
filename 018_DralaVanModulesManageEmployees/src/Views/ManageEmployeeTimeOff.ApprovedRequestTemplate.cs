using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using FFImageLoading.Maui;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeOff : global::Microsoft.Maui.Controls.ContentView
{
	private sealed class ApprovedRequestTemplate
	{
		internal ManageEmployeeTimeOff root;

		internal object LoadDataTemplate() => root.LoadTimeOffRequestTemplate();
	}

	/// <summary>
	/// Builds one time-off row for the request list: a 3×3 grid whose BindingContext is a single
	/// request item, supplying HoursTakenFormatted, BenefitCode and TimeOffDateFormatted.
	/// </summary>
	private object LoadTimeOffRequestTemplate()
	{
		RowDefinition rowDefinition = new RowDefinition();
		RowDefinition rowDefinition2 = new RowDefinition();
		RowDefinition rowDefinition3 = new RowDefinition();
		ColumnDefinition columnDefinition = new ColumnDefinition();
		ColumnDefinition columnDefinition2 = new ColumnDefinition();
		ColumnDefinition columnDefinition3 = new ColumnDefinition();
		TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
		Label label = new Label();
		Label label2 = new Label();
		SvgCachedImage svgCachedImage = new SvgCachedImage();
		Label label3 = new Label();
		BoxView boxView = new BoxView();
		Grid grid = new Grid();
		grid.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(0.0));
		grid.SetValue(Grid.ColumnSpacingProperty, 0.0);
		grid.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
		grid.SetValue(Grid.RowSpacingProperty, 0.0);
		grid.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
		rowDefinition.SetValue(RowDefinition.HeightProperty, GridLength.Auto);
		grid.RowDefinitions.Add(rowDefinition);
		rowDefinition2.SetValue(RowDefinition.HeightProperty, GridLength.Auto);
		grid.RowDefinitions.Add(rowDefinition2);
		rowDefinition3.SetValue(RowDefinition.HeightProperty, GridLength.Auto);
		grid.RowDefinitions.Add(rowDefinition3);
		columnDefinition.SetValue(ColumnDefinition.WidthProperty, GridLength.Auto);
		grid.ColumnDefinitions.Add(columnDefinition);
		columnDefinition2.SetValue(ColumnDefinition.WidthProperty, GridLength.Star);
		grid.ColumnDefinitions.Add(columnDefinition2);
		// The fixed 50-wide column holds the chevron: 9 wide plus 10 left and 24 right margin is
		// 43, leaving slack inside the 50.
		columnDefinition3.SetValue(ColumnDefinition.WidthProperty, new GridLength(50.0));
		grid.ColumnDefinitions.Add(columnDefinition3);
		// The item's own BindingContext has no ShowDetailsCommand, so the command is bound through
		// the vwManageEmployeeTimeOff element to reach the view's BindingContext instead.
		tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ShowDetailsCommand", source: vwManageEmployeeTimeOff));
		// Binding "." passes the tapped request item itself as the command parameter, so the
		// details command knows which row was tapped.
		tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		tapGestureRecognizer.SetValue(TapGestureRecognizer.NumberOfTapsRequiredProperty, 1);
		// The recognizer sits on the whole grid, so a tap anywhere on the row, including labels,
		// chevron and separator, opens the details.
		grid.GestureRecognizers.Add(tapGestureRecognizer);
		label.SetValue(Grid.RowProperty, 0);
		label.SetValue(Grid.ColumnProperty, 0);
		// The 24 left margin matches the date label below so both lines start at the same x.
		label.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(24.0, 10.0, 0.0, 0.0));
		label.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.Start);
		label.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
		label.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
		label.SetBinding(Label.TextProperty, new Binding("HoursTakenFormatted"));
		label.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		grid.Add(label);
		label2.SetValue(Grid.RowProperty, 0);
		label2.SetValue(Grid.ColumnProperty, 1);
		label2.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(0.0, 10.0, 0.0, 0.0));
		label2.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
		label2.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
		label2.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
		label2.SetBinding(Label.TextProperty, new Binding("BenefitCode"));
		label2.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		grid.Add(label2);
		svgCachedImage.SetValue(Grid.RowProperty, 0);
		// Spanning rows 0 and 1 keeps the chevron vertically centred across both the hours/code
		// line and the date line.
		svgCachedImage.SetValue(Grid.RowSpanProperty, 2);
		svgCachedImage.SetValue(Grid.ColumnProperty, 2);
		svgCachedImage.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(10.0, 0.0, 24.0, 0.0));
		svgCachedImage.SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 15.0);
		svgCachedImage.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.End);
		svgCachedImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
		svgCachedImage.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		svgCachedImage.SetValue(Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 9.0);
		grid.Add(svgCachedImage);
		label3.SetValue(Grid.RowProperty, 1);
		label3.SetValue(Grid.ColumnProperty, 0);
		// Spans the hours and code columns but stops short of the chevron column, so a long date
		// cannot run under the chevron.
		label3.SetValue(Grid.ColumnSpanProperty, 2);
		label3.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(24.0, 0.0, 5.0, 12.0));
		label3.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.Start);
		label3.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
		label3.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("H4"));
		label3.SetBinding(Label.TextProperty, new Binding("TimeOffDateFormatted"));
		label3.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		grid.Add(label3);
		boxView.SetValue(Grid.RowProperty, 2);
		boxView.SetValue(Grid.ColumnProperty, 0);
		// The separator spans all three columns so the line runs the full row width, including the
		// chevron column.
		boxView.SetValue(Grid.ColumnSpanProperty, 3);
		boxView.SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
		boxView.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
		boxView.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
		grid.Add(boxView);
		return grid;
	}

	/// <summary>
	/// Looks up a style by key at runtime, first in this view's resources and then in the
	/// application's, so a local entry wins over an app-wide one with the same key.
	/// </summary>
	private object FindStaticResource(string key)
	{
		if (Resources != null && Resources.TryGetValue(key, out object value))
		{
			return value;
		}
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value;
		}
		// A missing key fails while the row is being built rather than leaving the element
		// unstyled.
		throw new KeyNotFoundException($"StaticResource not found for key {key}");
	}
}
