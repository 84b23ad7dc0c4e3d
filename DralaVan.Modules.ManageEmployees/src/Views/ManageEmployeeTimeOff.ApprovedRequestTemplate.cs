/*
 * Builds, in code, the visual for one approved time-off request: a grid showing hours taken,
 * benefit code, a chevron image, the date and a separator line. ApprovedRequestTemplate holds the
 * owning view and forwards LoadDataTemplate to LoadTimeOffRequestTemplate, which creates a new
 * grid on every call. Labels bind to properties of the row's own data item. The tap command
 * instead binds through vwManageEmployeeTimeOff's BindingContext. Styles come from
 * FindStaticResource, which checks the view's resources before the application's and throws when
 * neither has the key.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using FFImageLoading.Maui;

namespace DralaVan.Modules.ManageEmployees.Views;

public partial class ManageEmployeeTimeOff : global::Microsoft.Maui.Controls.ContentView
{
	/// <summary>
	/// Its LoadDataTemplate method serves as a factory. root must be assigned before the first
	/// call, or the call throws NullReferenceException.
	/// </summary>
	private sealed class ApprovedRequestTemplate
	{
		internal ManageEmployeeTimeOff root;

		internal object LoadDataTemplate() => root.LoadTimeOffRequestTemplate();
	}

	/// <summary>
	/// Column 0 sizes to its content, column 1 takes the remaining width, and column 2 is fixed at
	/// 50. Row 0 holds hours and benefit code, row 1 holds the date, and row 2 holds the separator.
	/// </summary>
	private object LoadTimeOffRequestTemplate()
	{
		RowDefinition hoursRow = new RowDefinition();
		RowDefinition dateRow = new RowDefinition();
		RowDefinition separatorRow = new RowDefinition();
		ColumnDefinition hoursColumn = new ColumnDefinition();
		ColumnDefinition benefitColumn = new ColumnDefinition();
		ColumnDefinition chevronColumn = new ColumnDefinition();
		TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
		Label hoursTakenLabel = new Label();
		Label benefitCodeLabel = new Label();
		SvgCachedImage chevronImage = new SvgCachedImage();
		Label timeOffDateLabel = new Label();
		BoxView separator = new BoxView();
		Grid grid = new Grid();
		// Zero margin and spacing leave no gaps between rows, so the separator sits directly under
		// the date.
		grid.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(0.0));
		grid.SetValue(Grid.ColumnSpacingProperty, 0.0);
		grid.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
		grid.SetValue(Grid.RowSpacingProperty, 0.0);
		grid.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
		hoursRow.SetValue(RowDefinition.HeightProperty, GridLength.Auto);
		grid.RowDefinitions.Add(hoursRow);
		dateRow.SetValue(RowDefinition.HeightProperty, GridLength.Auto);
		grid.RowDefinitions.Add(dateRow);
		separatorRow.SetValue(RowDefinition.HeightProperty, GridLength.Auto);
		grid.RowDefinitions.Add(separatorRow);
		hoursColumn.SetValue(ColumnDefinition.WidthProperty, GridLength.Auto);
		grid.ColumnDefinitions.Add(hoursColumn);
		benefitColumn.SetValue(ColumnDefinition.WidthProperty, GridLength.Star);
		grid.ColumnDefinitions.Add(benefitColumn);
		chevronColumn.SetValue(ColumnDefinition.WidthProperty, new GridLength(50.0));
		grid.ColumnDefinitions.Add(chevronColumn);
		// The path starts at vwManageEmployeeTimeOff because this grid's binding context is the
		// request item, which has no ShowDetailsCommand.
		tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ShowDetailsCommand", source: vwManageEmployeeTimeOff));
		// "." passes the whole item bound to this row as the command parameter.
		tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		tapGestureRecognizer.SetValue(TapGestureRecognizer.NumberOfTapsRequiredProperty, 1);
		grid.GestureRecognizers.Add(tapGestureRecognizer);
		hoursTakenLabel.SetValue(Grid.RowProperty, 0);
		hoursTakenLabel.SetValue(Grid.ColumnProperty, 0);
		hoursTakenLabel.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(24.0, 10.0, 0.0, 0.0));
		hoursTakenLabel.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.Start);
		hoursTakenLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
		// If "Body_Regular" is found in neither resource dictionary, FindStaticResource throws and
		// no row is built.
		hoursTakenLabel.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
		hoursTakenLabel.SetBinding(Label.TextProperty, new Binding("HoursTakenFormatted"));
		hoursTakenLabel.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		grid.Add(hoursTakenLabel);
		benefitCodeLabel.SetValue(Grid.RowProperty, 0);
		benefitCodeLabel.SetValue(Grid.ColumnProperty, 1);
		benefitCodeLabel.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(0.0, 10.0, 0.0, 0.0));
		benefitCodeLabel.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
		benefitCodeLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
		benefitCodeLabel.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Body_Regular"));
		benefitCodeLabel.SetBinding(Label.TextProperty, new Binding("BenefitCode"));
		benefitCodeLabel.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		grid.Add(benefitCodeLabel);
		chevronImage.SetValue(Grid.RowProperty, 0);
		// A RowSpan of 2 centres the chevron across the hours and date rows but keeps it out of
		// the separator row.
		chevronImage.SetValue(Grid.RowSpanProperty, 2);
		chevronImage.SetValue(Grid.ColumnProperty, 2);
		chevronImage.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(10.0, 0.0, 24.0, 0.0));
		chevronImage.SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 15.0);
		chevronImage.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.End);
		// The name is turned into an image source by FFImageLoading's converter instead of being
		// assigned as a plain string.
		chevronImage.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
		chevronImage.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		chevronImage.SetValue(Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 9.0);
		grid.Add(chevronImage);
		timeOffDateLabel.SetValue(Grid.RowProperty, 1);
		timeOffDateLabel.SetValue(Grid.ColumnProperty, 0);
		// Spanning columns 0 and 1 gives the date the width of both the hours and benefit columns
		// while staying clear of the chevron column.
		timeOffDateLabel.SetValue(Grid.ColumnSpanProperty, 2);
		timeOffDateLabel.SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Thickness(24.0, 0.0, 5.0, 12.0));
		timeOffDateLabel.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.Start);
		timeOffDateLabel.SetValue(Label.HorizontalTextAlignmentProperty, TextAlignment.Start);
		timeOffDateLabel.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("H4"));
		timeOffDateLabel.SetBinding(Label.TextProperty, new Binding("TimeOffDateFormatted"));
		timeOffDateLabel.SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
		grid.Add(timeOffDateLabel);
		separator.SetValue(Grid.RowProperty, 2);
		separator.SetValue(Grid.ColumnProperty, 0);
		separator.SetValue(Grid.ColumnSpanProperty, 3);
		// A height of 1 makes a thin line. Its colour comes from the Gray_Separator style.
		separator.SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
		separator.SetValue(Microsoft.Maui.Controls.View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
		separator.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("Gray_Separator"));
		grid.Add(separator);
		return grid;
	}

	/// <summary>
	/// Looks in the view's Resources first, then in Application.Current.Resources, and returns the
	/// first match. For example, if both define "H4", the view's value wins.
	/// </summary>
	private object FindStaticResource(string key)
	{
		// The null checks let lookup continue to the application level, or fall through to the
		// exception, when a dictionary or application is absent.
		if (Resources != null && Resources.TryGetValue(key, out object value))
		{
			return value;
		}
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value;
		}
		// Throwing instead of returning null makes a missing key fail at template creation rather
		// than leaving an element unstyled.
		throw new KeyNotFoundException($"StaticResource not found for key {key}");
	}
}
