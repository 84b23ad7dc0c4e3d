/*
 * Builds the data template that shows each selected contact as a horizontal chip holding the
 * contact's name and a small close icon.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Models.Chat;

namespace DralaVan.Modules.Chat.Views;

public partial class ChatContactsView : ContentPage
{
	private DataTemplate CreateSelectedContactTemplate()
	{
		return new DataTemplate(() =>
		{
			var chip = new StackLayout
			{
				Margin = new Thickness(2),
				Orientation = StackOrientation.Horizontal
			};

			// The page's own resources are checked first, then the application's. If neither has
			// the key, background stays null.
			if (!Resources.TryGetValue("info-default", out var background))
			{
				Application.Current?.Resources.TryGetValue("info-default", out background);
			}
			chip.SetValue(VisualElement.BackgroundColorProperty, background);

			var closeTap = new TapGestureRecognizer();
			// The tap is attached to the whole chip, so tapping the name also raises
			// CloseTapGestureRecognizer_Tapped.
			closeTap.Tapped += CloseTapGestureRecognizer_Tapped;
			chip.GestureRecognizers.Add(closeTap);

			var nameLabel = new Label
			{
				Margin = new Thickness(2),
				TextColor = Colors.White,
				VerticalTextAlignment = TextAlignment.Center
			};
			// Binds by path, so the item's binding context must expose Name, as ContactModel does.
			nameLabel.SetBinding(Label.TextProperty, nameof(ContactModel.Name));
			chip.Children.Add(nameLabel);

			var closeIcon = new SvgCachedImage
			{
				Margin = new Thickness(2),
				HeightRequest = 14d,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 14d
			};
			closeIcon.SetValue(CachedImage.SourceProperty, new FFImageLoading.Maui.ImageSourceConverter().ConvertFromInvariantString("close_line_white"));
			chip.Children.Add(closeIcon);

			return chip;
		});
	}
}
