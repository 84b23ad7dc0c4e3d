/*
 * Builds, in code, the visual tree for one report row of a list and returns its root.
 * LoadDataTemplate stacks a two-column grid of report details and a chevron above a separator
 * line, binding each label to a property of the row's data item. Styles, the currency converter
 * and the tap command's source are looked up by name through FindResource and FindReference. Both
 * search the elements held in parentValues in order, so those elements must be in place before the
 * template is loaded.
 */
using DralaVan.Shared.Utilities;
using DralaVan.Modules.Expense.ViewModels;
using Microsoft.Maui.Controls;
using DralaVan.Shared.Controls;
using DralaVan.Modules.Expense.Controls;
using Microsoft.Maui.Controls.Xaml;
using DralaVan.Modules.Expense.Models;
using DralaVan.Modules.Expense.Models.Records;
using DralaVan.Shared.Extensions;
using DralaVan.Modules.Expense.ResponseModels;
using DralaVan.Shared.Models;

namespace DralaVan.Modules.Expense.Views
{
	public partial class ExpenseReports : ContentPage
	{
		private sealed partial class DraftReportTemplate
		{
			internal object LoadDataTemplate()
			{
				var itemLayout = new StackLayout
				{
					AutomationId = "slDraftListItems",
					Spacing = 0d,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Orientation = StackOrientation.Vertical
				};

				// The command is taken from the BindingContext of the element named
				// vwExpenseReport, while the parameter binds to "." so the command receives the
				// whole data item of the tapped row.
				var tapGesture = new TapGestureRecognizer();
				tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateCommand", source: FindReference("vwExpenseReport")));
				tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
				tapGesture.NumberOfTapsRequired = 1;
				itemLayout.GestureRecognizers.Add(tapGesture);

				var itemGrid = new Grid();
				// Column 0 takes all width the Auto column leaves over after the chevron, so a
				// long title is cut by tail truncation instead of pushing the chevron off the row.
				itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Microsoft.Maui.GridLength.Star });
				itemGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = Microsoft.Maui.GridLength.Auto });

				var detailsLayout = new StackLayout
				{
					Spacing = 4d,
					Margin = new Microsoft.Maui.Thickness(24d, 10d, 0d, 10d),
					Orientation = StackOrientation.Vertical
				};
				Grid.SetColumn(detailsLayout, 0);

				var reportIdLabel = new Label();
				// AutomationId is bound to the data value, so each row's labels get ids that
				// differ per report rather than one fixed id.
				reportIdLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportId"));
				reportIdLabel.Style = (Style)FindResource("Body_Regular");
				// For a ReportId of 1042 the text reads ER#1042.
				reportIdLabel.SetBinding(Label.TextProperty, new Binding("ReportId", stringFormat: "ER#{0}"));
				detailsLayout.Children.Add(reportIdLabel);

				var titleLabel = new Label();
				titleLabel.SetBinding(Element.AutomationIdProperty, new Binding("Title"));
				titleLabel.LineBreakMode = Microsoft.Maui.LineBreakMode.TailTruncation;
				titleLabel.Style = (Style)FindResource("H4");
				titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
				detailsLayout.Children.Add(titleLabel);

				var datesLayout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal
				};

				var startDateLabel = new Label();
				startDateLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportstartDate"));
				startDateLabel.Style = (Style)FindResource("Body_Regular");
				startDateLabel.SetBinding(Label.TextProperty, new Binding("ReportstartDate"));
				datesLayout.Children.Add(startDateLabel);

				var separatorLabel = new Label
				{
					AutomationId = "lblSeparator"
				};
				separatorLabel.Style = (Style)FindResource("Body_Regular");
				// The fixed dash sits between the bound start and end dates in a horizontal stack,
				// so the row reads as a date range.
				separatorLabel.Text = "-";
				datesLayout.Children.Add(separatorLabel);

				var endDateLabel = new Label();
				endDateLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportEndDate"));
				endDateLabel.Style = (Style)FindResource("Body_Regular");
				endDateLabel.SetBinding(Label.TextProperty, new Binding("ReportEndDate"));
				datesLayout.Children.Add(endDateLabel);

				detailsLayout.Children.Add(datesLayout);

				var totalCurrencyLayout = new StackLayout
				{
					AutomationId = "slTotalCurrency",
					Orientation = StackOrientation.Horizontal,
					Padding = new Microsoft.Maui.Thickness(0d),
					HorizontalOptions = LayoutOptions.StartAndExpand
				};

				var totalLabel = new Label
				{
					AutomationId = "lblTotal"
				};
				// Total passes through the currencyConverter resource first and the result is then
				// placed into "${0}", so a converted 12.50 shows as $12.50, followed by the
				// Currency label in the same horizontal stack.
				totalLabel.SetBinding(Label.TextProperty, new Binding("Total", converter: (IValueConverter)FindResource("currencyConverter"), stringFormat: "${0}"));
				totalLabel.Style = (Style)FindResource("Body_Regular");
				totalCurrencyLayout.Children.Add(totalLabel);

				var currencyLabel = new Label
				{
					AutomationId = "lblCurrency"
				};
				currencyLabel.SetBinding(Label.TextProperty, new Binding("Currency"));
				currencyLabel.Style = (Style)FindResource("Body_Regular");
				totalCurrencyLayout.Children.Add(currencyLabel);

				detailsLayout.Children.Add(totalCurrencyLayout);

				var statusLabel = new Label();
				statusLabel.SetBinding(Label.TextProperty, new Binding("ReportStatusIndicator"));
				statusLabel.Style = (Style)FindResource("Body_Regular");
				// Visibility follows StatusState, while the text color is set once from the Red400
				// resource rather than bound.
				statusLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("StatusState"));
				statusLabel.SetBinding(Element.AutomationIdProperty, new Binding("ReportStatusIndicator"));
				statusLabel.SetValue(Label.TextColorProperty, FindResource("Red400"));
				detailsLayout.Children.Add(statusLabel);

				itemGrid.Children.Add(detailsLayout);

				var chevronImage = new FFImageLoading.Maui.SvgCachedImage
				{
					HeightRequest = 15d,
					Margin = new Microsoft.Maui.Thickness(0d, 10d, 24d, 10d),
					AutomationId = "svgChevronright",
					WidthRequest = 15d,
					HorizontalOptions = LayoutOptions.EndAndExpand,
					VerticalOptions = LayoutOptions.Center
				};
				Grid.SetColumn(chevronImage, 1);
				chevronImage.SetValue(FFImageLoading.Maui.CachedImage.AspectProperty, Microsoft.Maui.Aspect.AspectFit);
				// The library's converter turns the name "chevron_right" into an image source, the
				// same way a XAML attribute value would be converted.
				chevronImage.SetValue(FFImageLoading.Maui.CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("chevron_right"));
				itemGrid.Children.Add(chevronImage);

				itemLayout.Children.Add(itemGrid);

				// Added to the outer vertical stack after the grid, so the line runs under both
				// the details and the chevron.
				var separatorLine = new BoxView();
				separatorLine.Style = (Style)FindResource("Gray_Separator");
				itemLayout.Children.Add(separatorLine);

				return itemLayout;
			}

			/// <summary>
			/// Returns the first named object found by searching each Element in parentValues in
			/// order; entries that are not Elements are skipped, and null comes back when none of
			/// them has the name.
			/// </summary>
			private object FindReference(string name)
			{
				foreach (var parent in parentValues)
				{
					if (parent is Element element)
					{
						var found = element.FindByName<object>(name);
						if (found != null)
							return found;
					}
				}
				return null;
			}

			/// <summary>
			/// Checks each VisualElement's own Resources in parentValues order, then the current
			/// Application's resources, returning the first match; a key found on an earlier parent
			/// hides the same key further on or at application level, and null comes back when no
			/// dictionary holds it.
			/// </summary>
			private object FindResource(string key)
			{
				foreach (var parent in parentValues)
				{
					if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
						return value;
				}
				var application = Microsoft.Maui.Controls.Application.Current;
				if (application != null && application.Resources.TryGetValue(key, out var applicationValue))
					return applicationValue;
				return null;
			}
		}
	}
}
