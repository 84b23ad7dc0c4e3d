/*
 * Builds in code a DataTemplate for one filling-status entry. Each entry has a truncated name
 * label bound to FriendlyName, then a gray header row with translated OldValue and NewValue
 * captions, then a white two-column grid whose labels bind to OldValueFormatted and
 * NewValueFormatted. The two label helpers give the header and value labels their shared look.
 * GetResource reads styles and colors from the application-wide resource dictionary, so those keys
 * must exist before the template creates its controls.
 */
using DralaVan.Modules.Pay.Extensions;
using DralaVan.Modules.Pay.ViewModels.Cards;
using DralaVan.Modules.Pay.ViewModels;
using DralaVan.Shared.Controls;
using DralaVan.Shared.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVan.Modules.Pay.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class UpdateRequestView : ContentPage
	{
		public UpdateRequestView()
		{
			InitializeComponent();
		}

		private static DataTemplate CreateFillingStatusTemplate()
		{
			// The factory runs for every item realised from the template, so each item gets fresh
			// controls whose bindings resolve against that item's BindingContext.
			return new DataTemplate(() =>
			{
				var fillingStatusLabel = new Label
				{
					AutomationId = "lblFillingStatus",
					Margin = new Thickness(24, 0, 0, 5),
					Style = GetResource<Style>("Body_Regular"),
					LineBreakMode = LineBreakMode.TailTruncation
				};
				fillingStatusLabel.SetBinding(Label.TextProperty, "FriendlyName");

				var header = new StackLayout
				{
					HeightRequest = 30,
					Margin = new Thickness(24, 0),
					Padding = new Thickness(8, 0, 0, 0),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					Orientation = StackOrientation.Horizontal,
					BackgroundColor = GetResource<Color>("Gray400")
				};
				// Header captions are plain text set once at creation, not bound to the item.
				header.Children.Add(CreateHeaderLabel("OldValue", TextAlignment.Start));
				header.Children.Add(CreateHeaderLabel("NewValue", TextAlignment.Center));

				var valuesGrid = new Grid
				{
					HeightRequest = 40,
					Padding = new Thickness(8, 0, 0, 0)
				};
				// Equal star weights split the width in half; for example, 300 units of grid width
				// gives each column 150.
				valuesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
				valuesGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
				// The column indices 0 and 1 must stay within the two column definitions above.
				valuesGrid.Children.Add(CreateValueLabel(0, "lblFillingStatusOldValue", "OldValueFormatted"));
				valuesGrid.Children.Add(CreateValueLabel(1, "lblFillingStatusNewValue", "NewValueFormatted"));

				var values = new StackLayout
				{
					Spacing = 0,
					Margin = new Thickness(24, 0, 24, 5),
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.CenterAndExpand,
					BackgroundColor = GetResource<Color>("White")
				};
				// Wrapping the grid gives it the white background and the 24-unit side margins
				// that line up with the header's margins.
				values.Children.Add(valuesGrid);

				var root = new StackLayout
				{
					AutomationId = "slFillingStatus",
					Padding = new Thickness(0, 15, 0, 0),
					Spacing = 0,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.Start,
					Orientation = StackOrientation.Vertical
				};
				// Insertion order sets the vertical order: name first, then header, then values.
				root.Children.Add(fillingStatusLabel);
				root.Children.Add(header);
				root.Children.Add(values);
				return root;
			});
		}

		private static Label CreateHeaderLabel(string textKey, TextAlignment horizontalTextAlignment)
		{
			return new Label
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = horizontalTextAlignment,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Margin = new Thickness(5, 0),
				VerticalTextAlignment = TextAlignment.Center,
				Style = GetResource<Style>("Body_Regular_White"),
				TextColor = GetResource<Color>("White"),
				Text = (string)((IMarkupExtension)new TranslateResourceExtension { Text = textKey }).ProvideValue(null)
			};
		}

		private static Label CreateValueLabel(int column, string automationId, string path)
		{
			var label = new Label
			{
				AutomationId = automationId,
				Margin = new Thickness(5, 0),
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Start,
				VerticalTextAlignment = TextAlignment.Center,
				Style = GetResource<Style>("H5"),
				LineBreakMode = LineBreakMode.TailTruncation
			};
			// Without the attached column, both value labels would sit in column 0 and overlap.
			Grid.SetColumn(label, column);
			label.SetBinding(Label.TextProperty, path);
			return label;
		}

		private static T GetResource<T>(string key)
		{
			// The cast throws if the stored resource is not of type T, for example if a Style key
			// points to a Color.
			return (T)Application.Current.Resources[key];
		}
	}
}
