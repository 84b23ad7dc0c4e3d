/*
 * Builds one recipient row in code: a circular profile picture, the name, either the person's info
 * line or a translated team label with icon, a remove target, and a gray separator. Text, picture
 * and visibility bind to each item's Picture, Name, Info and IsTeam. The remove command comes from
 * the page element's binding context, and the row's item is its parameter. Styles and the
 * converter come from FindTemplateResource, which checks page resources and then application
 * resources.
 */
using FFImageLoading.Maui;
using FFImageLoading.Transformations;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using DralaVan.Modules.Recognition.Extensions;

namespace DralaVan.Modules.Recognition.Views;

public partial class GiveRecognitionView : ContentPage
{
	/// <summary>
	/// Builds every control again on each call and caches nothing, so each row gets its own
	/// instances and name scope.
	/// </summary>
	object LoadDataTemplate()
	{
		// Each row gets a fresh scope, so the same names can be registered in many rows without
		// clashing.
		var templateScope = new NameScope();

		// Decoding is downsampled to the 42x42 display size to save memory, and RetryCount 0 means
		// a failed load is not retried.
		var profileImage = new CachedImage
		{
			AutomationId = "TagImage",
			WidthRequest = 42d,
			HeightRequest = 42d,
			Margin = new Thickness(0, 11),
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.StartAndExpand,
			Aspect = Aspect.AspectFit,
			BitmapOptimizations = true,
			DownsampleHeight = 42d,
			DownsampleToViewSize = true,
			DownsampleWidth = 42d,
			RetryCount = 0,
		};
		profileImage.SetBinding(CachedImage.SourceProperty, "Picture");
		// Crops the loaded picture to a circle after decoding.
		profileImage.Transformations.Add(new CircleTransformation());

		var nameLabel = new Label
		{
			AutomationId = "TagName",
			Style = (Style)FindTemplateResource("H4"),
			VerticalOptions = LayoutOptions.CenterAndExpand,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			LineBreakMode = LineBreakMode.WordWrap,
		};
		nameLabel.SetBinding(Label.TextProperty, "Name");

		var selectedEmployeeNumber = new Label
		{
			AutomationId = "SelectedEmployeeNumber",
			StyleId = "SelectedEmployeeNumber",
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Style = (Style)FindTemplateResource("H6"),
			TextColor = Colors.Gray,
		};
		selectedEmployeeNumber.SetBinding(Label.TextProperty, "Info");
		((INameScope)templateScope).RegisterName("SelectedEmployeeNumber", selectedEmployeeNumber);

		var employeeInfoLayout = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Children = { selectedEmployeeNumber },
		};
		// The person details show only when IsTeam is false, and the team details below only
		// when it is true, so exactly one of them is visible.
		employeeInfoLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTeam", converter: (IValueConverter)FindTemplateResource("InverseBoolConverter")));

		var selectedTeamLabel = new Label
		{
			AutomationId = "SelectedTeamLabel",
			StyleId = "SelectedTeamLabel",
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Style = (Style)FindTemplateResource("H6"),
			TextColor = Colors.Gray,
		};
		// Set once when the row is built, not bound, so all rows show the same translated text;
		// ProvideValue gets no service provider here.
		selectedTeamLabel.SetValue(Label.TextProperty, new TranslateResourceExtension { Text = "Team" }.ProvideValue(null));
		((INameScope)templateScope).RegisterName("SelectedTeamLabel", selectedTeamLabel);

		var imgTeams = new Image
		{
			AutomationId = "imgTeams",
			StyleId = "imgTeams",
			WidthRequest = 15d,
			HeightRequest = 15d,
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Start,
			Source = ImageSource.FromFile("teams"),
		};
		((INameScope)templateScope).RegisterName("imgTeams", imgTeams);

		var teamInfoLayout = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Children = { selectedTeamLabel, imgTeams },
		};
		teamInfoLayout.SetBinding(VisualElement.IsVisibleProperty, "IsTeam");

		var detailsLayout = new StackLayout
		{
			Orientation = StackOrientation.Vertical,
			Spacing = 0d,
			Padding = new Thickness(0, 10),
			Children = { nameLabel, employeeInfoLayout, teamInfoLayout },
		};

		var removeTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
		// The source is the page element, not the row, so the command is read from the page's
		// binding context and not from the item's.
		removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveCommand", source: vwGiveRecognition));
		// The path "." passes the row's own item to the command.
		removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

		var removeImage = new Image
		{
			AutomationId = "rbNotSelected",
			Margin = new Thickness(10),
			HorizontalOptions = LayoutOptions.EndAndExpand,
			WidthRequest = 14d,
			HeightRequest = 14d,
			VerticalOptions = LayoutOptions.Center,
			Source = ImageSource.FromFile("close_line"),
		};

		var removeLayout = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			Children = { removeImage },
		};
		// The tap sits on a layout that fills the remaining width, so the touch area is wider than
		// the 14-pixel icon.
		removeLayout.GestureRecognizers.Add(removeTap);

		var profileLayout = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Padding = new Thickness(0, 0, 0, 7),
			Spacing = 15d,
			Children = { profileImage, detailsLayout, removeLayout },
		};

		var separator = new BoxView
		{
			Style = (Style)FindTemplateResource("Gray_Separator"),
		};

		var root = new StackLayout
		{
			Padding = new Thickness(0),
			Spacing = 0d,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Orientation = StackOrientation.Vertical,
			Children = { profileLayout, separator },
		};
		// Attaching the scope to the root lets the registered names resolve within this row.
		NameScope.SetNameScope(root, templateScope);

		return root;
	}

	/// <summary>
	/// Returns null when neither dictionary has the key; callers cast the result directly, so a
	/// missing style or converter becomes null instead of throwing.
	/// </summary>
	object FindTemplateResource(string key)
	{
		// Page resources are checked first, so they override application resources with the same
		// key.
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
