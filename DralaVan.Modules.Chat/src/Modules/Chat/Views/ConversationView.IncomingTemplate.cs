/*
 * Builds in code the list cell for a message from someone else: a grid with a fixed 50-wide avatar
 * column and a star column holding the sender name above a framed message bubble. Nearly every
 * value is bound against the item the cell is bound to, but the group-chat flag is read through
 * vwConversation. Styles, colors and the converter are looked up by key through GetStaticResource,
 * which checks the page's resources before the application's.
 */
using FFImageLoading.Maui;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DralaVan.Modules.Chat.Views;

public partial class ConversationView : ContentPage
{
	// DataTemplate to show incoming messages together with the author's avatar
	private ViewCell CreateIncomingTemplate()
	{
		var viewCell = new ViewCell();
		var content = new Grid
		{
			Margin = new Thickness(0, 0, 0, 15),
			Padding = new Thickness(0, 0, 0, 2),
			ColumnSpacing = 0,
			RowSpacing = 0,
			ColumnDefinitions =
			{
			new ColumnDefinition { Width = new GridLength(50) },
			new ColumnDefinition { Width = GridLength.Star }
			},
		};

		// User profile image with border
		var image = new StackLayout
		{
			Padding = new Thickness(10, 4, 0, 0),
			Spacing = 0,
			VerticalOptions = LayoutOptions.End,
		};
		Grid.SetRow(image, 0);
		Grid.SetColumn(image, 0);
		// ShowImage hides the whole avatar stack, photo and initials together, while the first
		// column keeps its absolute 50 width, so the bubble stays in line either way.
		image.SetBinding(VisualElement.IsVisibleProperty,
			new Binding
			{
				Path = "ShowImage"
			});

		// Shown when user profile image is available
		{
			// The photo is requested and downsampled at 40 by 40 and clipped to a circle with a
			// thin border, matching the size of the initials circle below.
			var profileImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				AutomationId = "profileImage",
				BitmapOptimizations = true,
				DownsampleHeight = 40,
				DownsampleToViewSize = true,
				DownsampleWidth = 40,
				HeightRequest = 40,
				HorizontalOptions = LayoutOptions.Start,
				LoadingPlaceholder = "profile_loading_placeholder",
				RetryCount = 2,
				VerticalOptions = LayoutOptions.End,
				WidthRequest = 40,
				Transformations = { new FFImageLoading.Transformations.CircleTransformation
					{
						BorderHexColor = "#DFE1E5",
						BorderSize = 1
					} }
			};
			profileImage.Error += Image_Not_Loaded;
			profileImage.SetBinding(FFImageLoading.Maui.CachedImage.IsVisibleProperty,
				new Binding
				{
					Path = "Author.IsPhotoUrlAvailable"
				});
			profileImage.SetBinding(FFImageLoading.Maui.CachedImage.SourceProperty,
				new Binding
				{
					Path = "Author.PhotoUrl"
				});

			image.Children.Add(profileImage);
		}

		// Shown when user profile image isn't available
		{
			var initialsLabel = new Label
			{
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				Style = (Style)GetStaticResource("H3"),
				TextColor = (Color)GetStaticResource("fg-on-accent"),
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
			};
			initialsLabel.SetBinding(Label.TextProperty,
				new Binding
				{
					Path = "Author.NameInitials"
				});

			// A 40 by 40 frame with corner radius 20 is drawn as a circle, so the initials
			// fallback has the same shape as the circular photo.
			var imageInitialsHolder = new Frame
			{
				Padding = new Thickness(0),
				CornerRadius = 20,
				HasShadow = false,
				HeightRequest = 40,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.End,
				WidthRequest = 40,
				Content = initialsLabel,
			};
			imageInitialsHolder.SetBinding(VisualElement.BackgroundColorProperty,
				new Binding
				{
					Path = "Author.NameInitialsColor"
				});
			// Both the photo and this holder are bound to Author.IsPhotoUrlAvailable, with this
			// one going through InverseBoolConverter, so the initials show when the photo is
			// hidden and the other way round.
			imageInitialsHolder.SetBinding(VisualElement.IsVisibleProperty,
				new Binding
				{
					Path = "Author.IsPhotoUrlAvailable",
					Converter = (IValueConverter)GetStaticResource("InverseBoolConverter")
				});

			image.Children.Add(imageInitialsHolder);
		}

		content.Children.Add(image);

		// Sender name and message holder
		var componentHolder = new StackLayout
		{
			Padding = new Thickness(0),
			Orientation = StackOrientation.Vertical,
			Spacing = 0,
		};
		Grid.SetRow(componentHolder, 0);
		Grid.SetColumn(componentHolder, 1);

		// The name starts hidden, and the trigger below sets it visible only while both of its
		// conditions match.
		var senderName = new Label
		{
			AutomationId = "SenderName",
			IsVisible = false,
			Margin = new Thickness(20, 0, 0, 3),
			Style = (Style)GetStaticResource("Body_Regular"),
			Triggers =
				{
					new MultiTrigger(typeof(Label))
					{
						Conditions =
						{
							new BindingCondition
							{
								// The cell's binding context is the message item, so the
								// conversation-level flag has to be reached through the named
								// view's BindingContext.
								Binding = new Binding(path: "BindingContext.IsGroupChat", source: vwConversation),
								Value = "true"
							},
							new BindingCondition
							{
								Binding = new Binding(path: "ShowSenderName"),
								Value = "true"
							}
						},
						Setters =
						{
							new Setter
							{
								Property = VisualElement.IsVisibleProperty,
								Value = true
							}
						}
					}
				}
		};
		senderName.SetBinding(Label.TextProperty,
			new Binding
			{
				Path = "Author.FirstName"
			});
		componentHolder.Children.Add(senderName);

		var messageLabel = new Label // Chat message
		{
			Style = (Style)GetStaticResource("IncomingLabelStyle"),
		};
		messageLabel.SetBinding(Label.TextProperty,
			new Binding
			{
				Path = "Text"
			});
		// Gives each bubble an AutomationId built from its text, so the text "Hi" yields
		// "IncomingMessage Hi".
		messageLabel.SetBinding(Element.AutomationIdProperty,
			new Binding
			{
				Path = "Text",
				StringFormat = "IncomingMessage {0}"
			});

		 var frameIncoming = new Frame
		 {
			 AutomationId = "FrameIncomingFirst",
             CornerRadius = 20,
			 Style = (Style)GetStaticResource("IncomingFrameStyle"),
			 Content = messageLabel
		 };

		componentHolder.Children.Add(frameIncoming);
		content.Children.Add(componentHolder);
		viewCell.View = content;
		return viewCell;
	}

	/// <summary>
	/// Page resources are tried first, then the application's, and null comes back when neither has
	/// the key, which the callers' casts then pass on as a null value.
	/// </summary>
	private object GetStaticResource(string key)
	{
		if (Resources != null && Resources.TryGetValue(key, out var value))
			return value;

		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;

		return null;
	}
}
