/*
 * Builds in code the visual tree for one row of a submitted expense report list: a tappable
 * vertical stack holding a two-column grid (report details, then a chevron) and a separator
 * underneath. Styles, colors and the currency converter are fetched by key through GetResource,
 * which searches parentValues first and then application resources. FindReference locates the
 * element named "vwExpenseReport" so that the row's tap command can come from that element's
 * BindingContext rather than from the row item. Each call to LoadDataTemplate returns a new tree
 * with its own NameScope.
 */
using System.Collections.Generic;
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using DralaVan.Modules.Expense.Models;

namespace DralaVan.Modules.Expense.Views;

public partial class ExpenseReports : ContentPage
{
    private sealed partial class SubmittedReportTemplate
    {
		internal object LoadDataTemplate ()
		{
			var listItem = new StackLayout ();
			var templateScope = new NameScope ();
			// Gives the row its own name scope, so element names in one row don't clash with
			// another row's.
			NameScope.SetNameScope (listItem, templateScope);

			listItem.AutomationId = "slDraftListItems";
			listItem.SetValue (VisualElement.BackgroundColorProperty, GetResource ("White"));
			listItem.Padding = new Thickness (0);
			listItem.Spacing = 0;
			listItem.VerticalOptions = LayoutOptions.Center;
			listItem.HorizontalOptions = LayoutOptions.Fill;
			listItem.Orientation = StackOrientation.Vertical;

			var tapGesture = new TapGestureRecognizer ();
			// The path runs through the referenced element's BindingContext, so NavigateCommand is
			// taken from that element's data, not from the report item bound to the row.
			tapGesture.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("BindingContext.NavigateCommand", source: FindReference ("vwExpenseReport")));
			// "." passes the row's own BindingContext, the report item, as the command parameter.
			tapGesture.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("."));
			tapGesture.NumberOfTapsRequired = 1;
			listItem.GestureRecognizers.Add (tapGesture);

			var grid = new Grid ();
			// The star column takes all remaining width for the details; the auto column is sized
			// to fit the chevron.
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });
			grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });

			var detailsLayout = new StackLayout ();
			Grid.SetColumn (detailsLayout, 0);
			detailsLayout.Spacing = 4;
			detailsLayout.Margin = new Thickness (24, 16, 0, 16);
			detailsLayout.Orientation = StackOrientation.Vertical;

			var reportIdLabel = new Label ();
			// Binding the AutomationId to the value gives each row a distinct id.
			reportIdLabel.SetBinding (Element.AutomationIdProperty, new Binding ("ReportId"));
			reportIdLabel.Style = (Style)GetResource ("Body_Regular");
			// For ReportId 1042 the label shows "ER#1042".
			reportIdLabel.SetBinding (Label.TextProperty, new Binding ("ReportId", stringFormat: "ER#{0}"));
			detailsLayout.Children.Add (reportIdLabel);

			var titleLabel = new Label ();
			titleLabel.SetBinding (Element.AutomationIdProperty, new Binding ("Title"));
			titleLabel.LineBreakMode = LineBreakMode.TailTruncation;
			titleLabel.Style = (Style)GetResource ("H4");
			titleLabel.SetBinding (Label.TextProperty, new Binding ("Title"));
			detailsLayout.Children.Add (titleLabel);

			var datesLayout = new StackLayout ();
			datesLayout.Orientation = StackOrientation.Horizontal;

			var startDateLabel = new Label ();
			startDateLabel.SetBinding (Element.AutomationIdProperty, new Binding ("ReportstartDate"));
			startDateLabel.Style = (Style)GetResource ("Body_Regular");
			startDateLabel.SetBinding (Label.TextProperty, new Binding ("ReportstartDate"));
			datesLayout.Children.Add (startDateLabel);

			var separatorLabel = new Label ();
			separatorLabel.AutomationId = "lblSeparator";
			separatorLabel.Style = (Style)GetResource ("Body_Regular");
			separatorLabel.Text = "-";
			datesLayout.Children.Add (separatorLabel);

			var endDateLabel = new Label ();
			endDateLabel.SetBinding (Element.AutomationIdProperty, new Binding ("ReportEndDate"));
			endDateLabel.Style = (Style)GetResource ("Body_Regular");
			endDateLabel.SetBinding (Label.TextProperty, new Binding ("ReportEndDate"));
			datesLayout.Children.Add (endDateLabel);

			detailsLayout.Children.Add (datesLayout);

			var totalLayout = new StackLayout ();
			totalLayout.AutomationId = "slSubmittedTotal";
			totalLayout.Orientation = StackOrientation.Horizontal;
			totalLayout.Padding = new Thickness (0);
			totalLayout.HorizontalOptions = LayoutOptions.StartAndExpand;

			var totalLabel = new Label ();
			totalLabel.AutomationId = "lblSubmittedTotal";
			// The converter runs first and stringFormat is applied to its result: a converted
			// value of "12.50" displays as "$12.50".
			totalLabel.SetBinding (Label.TextProperty, new Binding ("Total", converter: (IValueConverter)GetResource ("currencyConverter"), stringFormat: "${0}"));
			totalLabel.Style = (Style)GetResource ("Body_Regular");
			totalLayout.Children.Add (totalLabel);

			var currencyLabel = new Label ();
			currencyLabel.AutomationId = "lblSubmittedCurrency";
			currencyLabel.SetBinding (Label.TextProperty, new Binding ("Currency"));
			currencyLabel.Style = (Style)GetResource ("Body_Regular");
			totalLayout.Children.Add (currencyLabel);

			detailsLayout.Children.Add (totalLayout);
			grid.Children.Add (detailsLayout);

			var chevronImage = new SvgCachedImage ();
			Grid.SetColumn (chevronImage, 1);
			chevronImage.Margin = new Thickness (0, 16, 24, 16);
			chevronImage.AutomationId = "svgSubmittedchevronright";
			chevronImage.HeightRequest = 15;
			chevronImage.WidthRequest = 15;
			chevronImage.HorizontalOptions = LayoutOptions.EndAndExpand;
			chevronImage.VerticalOptions = LayoutOptions.Center;
			chevronImage.SetValue (CachedImage.AspectProperty, Aspect.AspectFit);
			// Turns the string "chevron_right" into an image source, the same conversion a string
			// attribute value would get.
			chevronImage.SetValue (CachedImage.SourceProperty, new global::FFImageLoading.Maui.ImageSourceConverter ().ConvertFromInvariantString ("chevron_right"));
			grid.Children.Add (chevronImage);

			listItem.Children.Add (grid);

			var separator = new BoxView ();
			separator.Style = (Style)GetResource ("Gray_Separator");
			listItem.Children.Add (separator);

			return listItem;
		}

		private object GetResource (string key)
		{
			// Entries are checked in order and the first match is returned, so earlier entries
			// shadow later ones; providers whose resource dictionary hasn't been created are
			// skipped.
			foreach (var parent in parentValues)
			{
				if (parent is IResourcesProvider provider && provider.IsResourcesCreated && provider.Resources.TryGetValue (key, out var value))
					return value;
			}

			// Application.Current may be null, in which case this fallback is skipped and the key
			// counts as missing.
			if (Application.Current != null && Application.Current.Resources.TryGetValue (key, out var appValue))
				return appValue;

			// A missing key throws instead of returning null, so the casts to Style or
			// IValueConverter above never receive null because a key is missing.
			throw new KeyNotFoundException ($"StaticResource not found for key {key}");
		}

		private object FindReference (string name)
		{
			// Scopes are searched in this fixed order and the first element found wins; a null
			// scope yields null through the cast and is skipped.
			foreach (var scope in new NameScope [] { _scope318, _scope298, _scope290, _scope38, _scope5, _scope0 })
			{
				var element = (scope as INameScope)?.FindByName (name);
				if (element != null)
					return element;
			}

			// Null when no listed scope contains the name.
			return null;
		}
    }
}
