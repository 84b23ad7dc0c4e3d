/*
 * Builds in code the item template for the filters page. Each item is a tappable horizontal row
 * holding an SVG checkbox and a name label, with a separator below it. A tap runs a command on the
 * page's binding context and passes the tapped item. The checkbox picture follows the item's
 * IsSelected value through two data triggers. Styles are looked up by key in the page's resources
 * first, then in the application's.
 */
using FFImageLoading.Maui;
using DralaVan.Modules.CompanyEngagement.ViewModels;

namespace DralaVan.Modules.CompanyEngagement.Views;

public partial class Filters : ContentPage
{
	private DataTemplate CreateFilterItemTemplate()
	{
		return new DataTemplate(() =>
		{
			var container = new StackLayout
			{
				Padding = new Thickness(0),
				Spacing = 0
			};

			var row = new StackLayout
			{
				Padding = new Thickness(24, 15, 10, 20),
				Orientation = StackOrientation.Horizontal,
				Spacing = 12
			};

			var tapGesture = new TapGestureRecognizer
			{
				NumberOfTapsRequired = 1
			};
			// The row's own BindingContext is the item, so the command is bound through vwFilters
			// rather than through the row.
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
				new Binding("BindingContext.CheckBoxTappedCommand", source: vwFilters));
			// "." passes the tapped item itself as the command parameter.
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			row.GestureRecognizers.Add(tapGesture);

			var checkBoxImage = new SvgCachedImage
			{
				AutomationId = "svgReimbersable",
				HeightRequest = 20,
				WidthRequest = 20,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};

			// The image has no Source of its own, so these two triggers, one for each IsSelected
			// state, supply the checked or unchecked picture.
			var checkedTrigger = new DataTrigger(typeof(SvgCachedImage))
			{
				Binding = new Binding("IsSelected"),
				Value = "true"
			};
			checkedTrigger.Setters.Add(new Setter
			{
				Property = CachedImage.SourceProperty,
				Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("checkbox_checked")
			});
			checkBoxImage.Triggers.Add(checkedTrigger);

			var uncheckedTrigger = new DataTrigger(typeof(SvgCachedImage))
			{
				Binding = new Binding("IsSelected"),
				Value = "false"
			};
			uncheckedTrigger.Setters.Add(new Setter
			{
				Property = CachedImage.SourceProperty,
				Value = new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("checkbox_unchecked")
			});
			checkBoxImage.Triggers.Add(uncheckedTrigger);

			row.Children.Add(checkBoxImage);

			// If the style key is not found, FindStyle returns null and the label keeps default
			// styling.
			var nameLabel = new Label
			{
				AutomationId = "Type",
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start,
				Style = FindStyle("Body_Regular")
			};
			nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
			row.Children.Add(nameLabel);

			container.Children.Add(row);

			var separator = new BoxView
			{
				Style = FindStyle("Gray_Separator")
			};
			container.Children.Add(separator);

			return container;
		});
	}

	/// <summary>
	/// Page resources win over application resources. The result is null when the key is missing
	/// from both or when the value found is not a Style.
	/// </summary>
	private Style FindStyle(string key)
	{
		if (Resources.TryGetValue(key, out var pageValue))
			return pageValue as Style;

		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
			return appValue as Style;

		return null;
	}
}
