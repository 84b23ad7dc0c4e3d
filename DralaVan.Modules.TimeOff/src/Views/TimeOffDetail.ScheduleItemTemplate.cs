/*
 * Builds in code the view for one schedule entry, a one-row grid whose narrow first column shows
 * the bound Times value and whose wide second column shows the bound Hours value, both styled from
 * application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeOff.Views;

public partial class TimeOffDetail : ContentPage
{
	private sealed partial class ScheduleTemplates
	{
		internal sealed partial class ScheduleItemTemplate
		{
			internal object LoadDataTemplate()
			{
				var grid = new Grid();
				grid.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
				// Auto sizes the first column to the times text, while Star gives the remaining
				// width to the hours.
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

				var timesStack = new StackLayout { HorizontalOptions = LayoutOptions.End };
				Grid.SetRow(timesStack, 0);
				Grid.SetColumn(timesStack, 0);
				var timesLabel = new Label { AutomationId = "lblScheduleTime" };
				timesLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));
				// The format appends a comma, so a Times value of "8:00-12:00" reads "8:00-12:00,"
				// beside the hours.
				timesLabel.SetBinding(Label.TextProperty, new Binding("Times", stringFormat: "{0},"));
				timesStack.Children.Add(timesLabel);
				grid.Children.Add(timesStack);

				var hoursStack = new StackLayout();
				Grid.SetRow(hoursStack, 0);
				Grid.SetColumn(hoursStack, 1);
				var hoursLabel = new Label { AutomationId = "lblScheduleHours" };
				hoursLabel.SetValue(VisualElement.StyleProperty, FindResource("H5"));
				hoursLabel.SetBinding(Label.TextProperty, new Binding("Hours"));
				hoursStack.Children.Add(hoursLabel);
				grid.Children.Add(hoursStack);

				return grid;
			}

			/// <summary>
			/// Keys are read from the application-wide resources, so "White" and "H5" must be
			/// defined there.
			/// </summary>
			private static object FindResource(string key) => Application.Current.Resources[key];
		}
	}
}
