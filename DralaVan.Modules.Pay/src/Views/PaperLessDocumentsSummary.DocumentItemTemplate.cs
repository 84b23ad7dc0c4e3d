/*
 * Builds in code the list-row template for the page's paperless documents. Each row shows a bound
 * consent name and a read-only switch bound to the consent flag. A tap on the row or its switch
 * area runs the detail-navigation command found on the binding context of the element passed in.
 * Colors and styles come from FindResource, which checks page resources before application
 * resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Platform;

namespace DralaVan.Modules.Pay.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PaperLessDocumentsSummary : ContentPage
{
	internal DataTemplate CreatePaperLessDocumentTemplate(Element paperLessDocuments)
	{
		// The factory lambda runs for each realized cell, so every row gets its own views and
		// gesture recognizers.
		return new DataTemplate(() => CreatePaperLessDocumentCell(paperLessDocuments));
	}

	private ViewCell CreatePaperLessDocumentCell(Element paperLessDocuments)
	{
		// Each call returns a new recognizer, so every view it is added to gets its own instance;
		// the command is taken from the passed element's BindingContext rather than the row's, and
		// "." passes the row's item as the parameter.
		TapGestureRecognizer CreateDetailTap()
		{
			var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.NavigateToPaperlessDetailCommand", source: paperLessDocuments));
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			return tap;
		}

		var itemLayout = new StackLayout
		{
			AutomationId = "slPaperlessListItems",
			HorizontalOptions = LayoutOptions.Fill,
			Orientation = StackOrientation.Vertical,
			Spacing = 0,
			InputTransparent = false,
			VerticalOptions = LayoutOptions.Center
		};
		itemLayout.SetValue(VisualElement.BackgroundColorProperty, FindResource("White"));
		itemLayout.GestureRecognizers.Add(CreateDetailTap());

		var rowLayout = new StackLayout
		{
			Padding = new Thickness(24, 10),
			Orientation = StackOrientation.Horizontal,
			Spacing = 0
		};

		var consentLabel = new Label
		{
			LineBreakMode = LineBreakMode.TailTruncation,
			Style = FindResource("H4") as Style,
			VerticalOptions = LayoutOptions.Center
		};
		consentLabel.SetBinding(Element.AutomationIdProperty, new Binding("ConsentName"));
		consentLabel.SetBinding(Label.TextProperty, new Binding("ConsentName"));
		rowLayout.Children.Add(consentLabel);

		var switchLayout = new StackLayout
		{
			Padding = new Thickness(0),
			HorizontalOptions = LayoutOptions.FillAndExpand
		};
		switchLayout.GestureRecognizers.Add(CreateDetailTap());

		// Input-transparent so a touch does not flip the bound HasConsented value.
		var consentSwitch = new Switch
		{
			Margin = new Thickness(5, 0, 0, 0),
			AutomationId = "ConsentSwitch",
			HorizontalOptions = LayoutOptions.EndAndExpand,
			InputTransparent = true
		};
		consentSwitch.SetBinding(Switch.IsToggledProperty, new Binding("HasConsented"));

		// MAUI's Switch enters states named On and Off as it toggles, so these setters recolor
		// track and thumb to match the consent value.
		var onState = new VisualState { Name = "On" };
		onState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = FindResource("Blue200") });
		onState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = FindResource("Blue400") });

		var offState = new VisualState { Name = "Off" };
		offState.Setters.Add(new Setter { Property = Switch.OnColorProperty, Value = FindResource("Gray400") });
		offState.Setters.Add(new Setter { Property = Switch.ThumbColorProperty, Value = FindResource("Gray100") });

		var commonStates = new VisualStateGroup { Name = "CommonStates" };
		commonStates.States.Add(onState);
		commonStates.States.Add(offState);
		VisualStateManager.GetVisualStateGroups(consentSwitch).Add(commonStates);

		consentSwitch.GestureRecognizers.Add(CreateDetailTap());

		switchLayout.Children.Add(consentSwitch);
		rowLayout.Children.Add(switchLayout);
		itemLayout.Children.Add(rowLayout);

		var separator = new BoxView
		{
			Style = FindResource("Gray_Separator") as Style
		};
		itemLayout.Children.Add(separator);

		return new ViewCell { View = itemLayout };
	}

	/// <summary>
	/// A key in the page resources wins over the same key in the application resources; a key found
	/// in neither yields null, so the Style casts also give null.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources != null && Resources.TryGetValue(key, out var value))
			return value;

		var appResources = Application.Current?.Resources;
		return appResources != null && appResources.TryGetValue(key, out value) ? value : null;
	}
}
