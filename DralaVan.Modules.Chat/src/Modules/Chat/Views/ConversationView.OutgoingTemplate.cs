/*
 * Builds the list-cell template for outgoing chat messages: a vertical stack holding a rounded
 * frame with the message text, and a caption line beneath it. Each cell binds to its item's Text,
 * ShowSubText, SubText and IsErrorText values, and the caption's color is switched by data
 * triggers.
 */
using Microsoft.Maui.Platform;
using DralaVan.Shared;
using DralaVan.Shared.Constants;
using DralaVan.Shared.Models.Chat;
using DralaVan.Shared.Resources;
using DralaVan.Shared.ViewModels;
using PlatformView = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace DralaVan.Modules.Chat.Views
{
	public partial class ConversationView : ContentPage
	{
		private DataTemplate CreateOutgoingTemplate()
		{
			// The factory runs for each cell the template creates, so every cell gets its own
			// controls and triggers.
			return new DataTemplate(() =>
			{
				var itemLayout = new StackLayout
				{
					Margin = new Thickness(0, 0, 0, 15),
					Padding = new Thickness(0, 2, 0, 2),
					Orientation = StackOrientation.Vertical,
					Spacing = 0
				};

				var outgoingFrame = new Frame
				{
					Style = (Style)GetStaticResource("OutgoingFrameStyle"),
					CornerRadius = 20
				};

				var outgoingMessage = new Label
				{
					Style = (Style)GetStaticResource("OutgoingLabelStyle"),
				};
				// The automation id is derived from the message text, so a message "Hi" gives
				// "OutMessage Hi".
				outgoingMessage.SetBinding(Element.AutomationIdProperty, new Binding(nameof(SimpleChatItem.Text), stringFormat: "OutMessage {0}"));
				outgoingMessage.SetBinding(Label.TextProperty, nameof(SimpleChatItem.Text));
				outgoingFrame.Content = outgoingMessage;

				itemLayout.Children.Add(outgoingFrame);

				var captionText = new Label
				{
					Style = (Style)GetStaticResource("Body_Regular"),
					Margin = new Thickness(0, 3, 15, 0),
					FontSize = 13,
					HorizontalOptions = LayoutOptions.End
				};
				// The caption is hidden unless ShowSubText is true, even when SubText has a value.
				captionText.SetBinding(Label.IsVisibleProperty, nameof(SimpleChatItem.ShowSubText));
				captionText.SetBinding(Label.TextProperty, nameof(SimpleChatItem.SubText));
				// When IsErrorText matches "true" the caption uses the error-muted color, and when
				// it matches "false" it uses fg-muted.
				var errorTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("IsErrorText"),
					Value = "true",
					Setters =
					{
						new Setter { Property = Label.TextColorProperty, Value = AppResources.GetResource<Color>("error-muted") }
					}
				};

				var regularTrigger = new DataTrigger(typeof(Label))
				{
					Binding = new Binding("IsErrorText"),
					Value = "false",
					Setters = {
									new Setter { Property = Label.TextColorProperty, Value = AppResources.GetResource<Color>("fg-muted") }
								}
				};

				captionText.Triggers.Add(errorTrigger);
				captionText.Triggers.Add(regularTrigger);
			

				itemLayout.Children.Add(captionText);

				var viewCell = new ViewCell()
				{
					View = itemLayout,
				};
				return viewCell;

			});
		}
	}
}
