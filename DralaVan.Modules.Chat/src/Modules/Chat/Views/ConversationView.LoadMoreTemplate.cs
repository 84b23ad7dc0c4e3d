/*
 * Builds, for the conversation page, a list cell template whose full-width button loads older
 * messages. Its command and caption are bound through vwConversation's binding context, not the
 * row's own item. Its style is looked up in page resources first, then in application resources.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DralaVan.Shared;
using DralaVan.Shared.Models.Chat;

namespace DralaVan.Modules.Chat.Views

{
    public partial class ConversationView : ContentPage
    {
        private DataTemplate CreateLoadMoreTemplate()
        {
            // The factory runs for each cell created, so every row gets its own button and grid.
            return new DataTemplate(() =>
            {
                var loadMoreButton = new Button
                {
                    StyleId = "LoadMoreButton",
                    Margin = new Thickness(15, 5, 15, 10),
                    AutomationId = "LoadMoreButton",
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Style = FindStyle("SecondaryButton")
                };
                // The path starts at BindingContext because the source is the vwConversation
                // element itself.
                loadMoreButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.LoadOlderMessagesCommand", source: vwConversation));
                loadMoreButton.SetBinding(Button.TextProperty, new Binding("BindingContext.LoadingConversationsMessage", source: vwConversation));

                var grid = new Grid
                {
                    Padding = new Thickness(0, 5, 0, 10)
                };
                grid.Children.Add(loadMoreButton);

                return new ViewCell { View = grid };
            });
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var localValue))
            {
                // A local entry that is not a Style yields null here and does not fall back to
                // application resources.
                return localValue as Style;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
            {
                return appValue as Style;
            }

            // With null, the button keeps its default look.
            return null;
        }
    }

}
