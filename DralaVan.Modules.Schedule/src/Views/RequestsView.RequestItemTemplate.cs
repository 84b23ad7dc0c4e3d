/*
 * Builds, in code, the view for one request item: a tappable vertical stack holding three cards,
 * for trade, open-shift and cover requests. Each card is shown or hidden by its own boolean
 * binding. Each card has a colour strip, a header row, a time row and a status label. Styles and
 * colours are looked up in the resources of parentValues first, then in application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Schedule.Converters;
using DralaVan.Modules.Schedule.Extensions;

namespace DralaVan.Modules.Schedule.Views;

public partial class RequestsView
{
	private sealed partial class RequestItemTemplate
	{
		internal object LoadDataTemplate()
		{
			var tapGestureRecognizer = new TapGestureRecognizer();
			// The command lives on the page's binding context, so the source is the element named
			// vwRequestsView found in _scope0, not the item's own context.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenPickupRequestDetailsCommand", source: ((INameScope)_scope0).FindByName("vwRequestsView")));
			// Binding to "." passes the whole bound item to the command as its parameter.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

			var root = new StackLayout { Spacing = 0d };
			root.GestureRecognizers.Add(tapGestureRecognizer);

			root.Children.Add(CreateCard(
				"IsTradeRequest",
				"ShiftTradePickupModel.AnotherEmployeeShift.ShiftColor",
				CreateRow(
					CreateTextLabel("Tag", Translate("TradeShift")),
					CreateTextLabel("Tag", " - "),
					CreateBoundLabel("Tag", "ShiftTradePickupModel.AnotherEmployeeShift.EmployeeName")),
				CreateRow(
					CreateBoundLabel("H5", "ShiftTradePickupModel.AnotherEmployeeShift.StartAt", "{0:ddd, MM/dd - hh:mm tt}"),
					CreateTextLabel("H5", " - "),
					CreateBoundLabel("H5", "ShiftTradePickupModel.AnotherEmployeeShift.EndAt", "{0:hh:mm tt}")),
				"ShiftTradePickupModel.Status"));

			root.Children.Add(CreateCard(
				"IsOpenShiftRequest",
				"OpenShiftPickupModel.ShiftColor",
				CreateRow(
					CreateTextLabel("Tag", Translate("OpenShift"))),
				CreateRow(
					CreateBoundLabel("H5", "OpenShiftPickupModel.StartAt", "{0:ddd, MM/dd - hh:mm tt}"),
					CreateTextLabel("H5", " - "),
					CreateBoundLabel("H5", "OpenShiftPickupModel.EndAt", "{0:hh:mm tt}")),
				"OpenShiftPickupModel.Status"));

			root.Children.Add(CreateCard(
				"IsReplaceRequest",
				"ShiftReplacePickupModel.ShiftColor",
				CreateRow(
					CreateTextLabel("Tag", Translate("CoverShift")),
					CreateTextLabel("Tag", " - "),
					CreateBoundLabel("Tag", "ShiftReplacePickupModel.EmployeeName")),
				CreateRow(
					CreateBoundLabel("H5", "ShiftReplacePickupModel.CoverRequestStartAt", "{0:ddd, MM/dd - hh:mm tt}"),
					CreateTextLabel("H5", " - "),
					CreateBoundLabel("H5", "ShiftReplacePickupModel.CoverRequestEndAt", "{0:hh:mm tt}")),
				"ShiftReplacePickupModel.Status"));

			return root;
		}

		/// <summary>
		/// visibilityPath drives IsVisible for the whole card; header and times are caller-built
		/// rows placed above the status label.
		/// </summary>
		private StackLayout CreateCard(string visibilityPath, string shiftColorPath, View header, View times, string statusPath)
		{
			var grid = new Grid
			{
				RowDefinitions = { new RowDefinition(GridLength.Star) },
				ColumnDefinitions = { new ColumnDefinition(new GridLength(4d)), new ColumnDefinition(GridLength.Star) },
			};

			var shiftColor = new BoxView { AutomationId = "bvShiftColor" };
			// The format puts a leading '#' before the bound value, so a stored value such as
			// 3A7BD5 becomes #3A7BD5.
			shiftColor.SetBinding(BoxView.ColorProperty, new Binding(shiftColorPath, stringFormat: "#{0}"));
			grid.Add(shiftColor, 0, 0);

			var status = CreateLabel("Tag");
			// The status is bound through EnumToStringConverter rather than shown as the raw
			// value.
			status.SetBinding(Label.TextProperty, new Binding(statusPath, converter: new EnumToStringConverter()));

			var details = new StackLayout
			{
				Spacing = 4d,
				Padding = new Thickness(24d, 16d, 24d, 16d),
				Children = { header, times, status },
			};
			grid.Add(details, 1, 0);

			var separator = new BoxView
			{
				HeightRequest = 1d,
				Margin = new Thickness(0d, -3d, 0d, 0d),
				BackgroundColor = (Color)FindResource("Gray200"),
			};

			var card = new StackLayout
			{
				BackgroundColor = Colors.White,
				Spacing = 4d,
				Children = { grid, separator },
			};
			card.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));
			return card;
		}

		/// <summary>
		/// Adds the given views left to right; with no arguments it returns an empty horizontal
		/// row.
		/// </summary>
		private static StackLayout CreateRow(params View[] labels)
		{
			var row = new StackLayout { Orientation = StackOrientation.Horizontal };
			foreach (var label in labels)
				row.Children.Add(label);
			return row;
		}

		private Label CreateLabel(string styleKey)
			=> new Label { Style = (Style)FindResource(styleKey) };

		private Label CreateTextLabel(string styleKey, string text)
		{
			var label = CreateLabel(styleKey);
			label.Text = text;
			return label;
		}

		private Label CreateBoundLabel(string styleKey, string path, string stringFormat = null)
		{
			var label = CreateLabel(styleKey);
			label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
			return label;
		}

		private static string Translate(string key)
			=> (string)((IMarkupExtension)new TranslateResourceExtension { Text = key }).ProvideValue(null);

		/// <summary>
		/// Returns the first match from parentValues, in their order, that is a VisualElement. If
		/// none matches it falls back to application resources, and yields null when the key is
		/// found nowhere.
		/// </summary>
		private object FindResource(string key)
		{
			foreach (var parent in parentValues)
			{
				if (parent is VisualElement element && element.Resources.TryGetValue(key, out var value))
					return value;
			}

			var resources = Application.Current?.Resources;
			return resources != null && resources.TryGetValue(key, out var appValue) ? appValue : null;
		}
	}
}
