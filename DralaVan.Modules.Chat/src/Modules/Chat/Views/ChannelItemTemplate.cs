using DralaVan.Shared.Models.Chat;

namespace DralaVan.Modules.Chat.Views
{
    /// <summary>
    /// The row of ChatView's conversation list: the conversation's name, its last activity and its
    /// unread count; a tap opens the conversation (the page's OpenConversationCommand).
    /// </summary>
    internal class ChannelItemTemplate
    {
        public object[] parentValues;
        public ChatView root;

        public object LoadDataTemplate()
        {
            var row = new Grid
            {
                Padding = new Thickness(20, 12),
                ColumnSpacing = 10,
                ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
                RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) }
            };
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OpenConversationCommand", source: root));
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            row.GestureRecognizers.Add(tap);

            var name = new Label { AutomationId = "lblChannelName", LineBreakMode = LineBreakMode.TailTruncation, Style = Resource("H5") as Style };
            name.SetBinding(Label.TextProperty, nameof(Channel.ChannelDisplayName));
            row.Add(name, 0, 0);

            var lastActivity = new Label { Style = Resource("Body_Regular_Gray300") as Style };
            lastActivity.SetBinding(Label.TextProperty, new Binding(nameof(Channel.LastActivityTimeStamp), stringFormat: "{0:g}"));
            row.Add(lastActivity, 0, 1);

            var unread = new Label { AutomationId = "lblUnreadCount", VerticalOptions = LayoutOptions.Center, Style = Resource("Body_Medium_Blue400") as Style };
            unread.SetBinding(Label.TextProperty, nameof(Channel.UnreadMessagesCount));
            row.Add(unread, 1, 0);
            Grid.SetRowSpan(unread, 2);

            return new ViewCell { View = row };
        }

        private static object Resource(string key)
            => Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
    }
}
