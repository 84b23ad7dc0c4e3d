/*
 * Builds, in code, the row template for contact suggestions in the chat contacts page's search
 * results. Each row shows either a circular cached photo or a colored initials badge, both bound
 * to the contact's photo-availability flag, then the name and a checkbox icon whose image two data
 * triggers switch on a bound IsSelected value. Resources are resolved from the page first, then
 * from the application. Tapping a row calls the page's lvSearchResults_ItemSelected handler, and a
 * separator under each row binds its visibility to the page itself rather than to the contact.
 */
namespace DralaVan.Modules.Chat.Views;

using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Modules.Chat.ViewModels;
using DralaVan.Shared.Models.Chat;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ChatContactsView : ContentPage
{
	/// <summary>
	/// Checks the page's own resources first and falls back to application-wide resources, so a
	/// page-level key shadows an application one; a key found in neither yields null.
	/// </summary>
	private object LookupResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		// When Application.Current is null the lookup is skipped and value keeps the null left by
		// the failed page lookup.
		Application.Current?.Resources.TryGetValue(key, out value);
		return value;
	}

	private DataTemplate CreateSuggestionTemplate()
	{
		// The factory lambda runs once per realized item, so every row gets its own views and its
		// own tap recognizer.
		return new DataTemplate(() =>
		{
			var suggestion = new StackLayout
			{
				Padding = new Thickness(0),
				AutomationId = "slSuggestionName",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand,
				StyleId = "Suggestion"
			};
			suggestion.SetValue(VisualElement.BackgroundColorProperty, LookupResource("bg-surface"));

			var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
			tap.Tapped += lvSearchResults_ItemSelected;
			suggestion.GestureRecognizers.Add(tap);

			var row = new StackLayout
			{
				Margin = new Thickness(24, 8, 24, 8),
				HorizontalOptions = LayoutOptions.Fill,
				Orientation = StackOrientation.Horizontal,
				Spacing = 20
			};

			var profileImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				AutomationId = "profileImage",
				BitmapOptimizations = true,
				DownsampleHeight = 44,
				DownsampleToViewSize = true,
				DownsampleWidth = 44,
				ErrorPlaceholder = "profile_loading_placeholder",
				HeightRequest = 44,
				HorizontalOptions = LayoutOptions.Center,
				LoadingPlaceholder = "profile_loading_placeholder",
				RetryCount = 0,
				VerticalOptions = LayoutOptions.StartAndExpand,
				WidthRequest = 44,
				StyleId = "profileImage"
			};
			profileImage.SetBinding(VisualElement.IsVisibleProperty, nameof(ContactModel.IsPhotoUrlAvailable));
			profileImage.SetBinding(CachedImage.SourceProperty, nameof(ContactModel.PhotoUrl));
			// The circle transformation makes the 44-unit photo match the round initials badge.
			profileImage.Transformations.Add(new CircleTransformation());
			row.Children.Add(profileImage);

			// A CornerRadius of 22 is half the 44 width and height, which turns the frame into a
			// circle.
			var initialsFrame = new Frame
			{
				Padding = new Thickness(0),
				CornerRadius = 22,
				HasShadow = false,
				HeightRequest = 44,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.End,
				WidthRequest = 44
			};
			initialsFrame.SetBinding(VisualElement.BackgroundColorProperty, nameof(ContactModel.NameInitialsColor));
			// The photo and this badge both bind visibility to IsPhotoUrlAvailable; the badge's
			// binding goes through the InverseBoolConverter resource.
			initialsFrame.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ContactModel.IsPhotoUrlAvailable), converter: (IValueConverter)LookupResource("InverseBoolConverter")));

			var initials = new Label
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Style = (Style)LookupResource("H3"),
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			initials.SetBinding(Label.TextProperty, nameof(ContactModel.NameInitials));
			initials.SetValue(Label.TextColorProperty, LookupResource("White"));
			initialsFrame.Content = initials;
			row.Children.Add(initialsFrame);

			var selectedEmployee = new Label
			{
				AutomationId = "SelectedEmployee",
				HorizontalOptions = LayoutOptions.StartAndExpand,
				HorizontalTextAlignment = TextAlignment.Start,
				Style = (Style)LookupResource("Body_Regular"),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				StyleId = "SelectedEmployee"
			};
			selectedEmployee.SetBinding(Label.TextProperty, nameof(ContactModel.Name));
			row.Children.Add(selectedEmployee);

			var checkbox = new SvgCachedImage
			{
				HeightRequest = 20,
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 20
			};
			// The AutomationId is built from the contact name, so a Name of X becomes
			// svgCheckbox_X.
			checkbox.SetBinding(Element.AutomationIdProperty, new Binding(nameof(ContactModel.Name), stringFormat: "svgCheckbox_{0}"));

			// The checkbox has no Source of its own; only these triggers set it, so an IsSelected
			// that is neither true nor false leaves the icon empty.
			var checkedTrigger = new DataTrigger(typeof(SvgCachedImage))
			{
				Binding = new Binding("IsSelected"),
				Value = true
			};
			checkedTrigger.Setters.Add(new Setter { Property = CachedImage.SourceProperty, Value = (ImageSource)"checkbox_checked" });
			checkbox.Triggers.Add(checkedTrigger);

			var uncheckedTrigger = new DataTrigger(typeof(SvgCachedImage))
			{
				Binding = new Binding("IsSelected"),
				Value = false
			};
			uncheckedTrigger.Setters.Add(new Setter { Property = CachedImage.SourceProperty, Value = (ImageSource)"checkbox_unchecked" });
			checkbox.Triggers.Add(uncheckedTrigger);
			row.Children.Add(checkbox);

			suggestion.Children.Add(row);

			var separator = new BoxView
			{
				Style = (Style)LookupResource("Gray_Separator")
			};
			// source: this reads HasNoSearchResults from the page, not from the row's contact, so
			// every row's separator follows the same page-wide value.
			separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasNoSearchResults", converter: (IValueConverter)LookupResource("InverseBoolConverter"), source: this));
			suggestion.Children.Add(separator);

			return suggestion;
		});
	}
}
