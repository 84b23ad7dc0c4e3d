using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.Chat
{
    /// <summary>
    /// One row of a conversation: a message (incoming or outgoing), a date break, or the
    /// "load older messages" row, as ConversationView's templates show it.
    /// </summary>
    public partial class SimpleChatItem : ObservableObject
    {
        public ChatTemplateType TemplateType { get; set; }
        public string Sid { get; set; }
        public int Index { get; set; }
        public string Text { get; set; }
        public DateTime TimeStamp { get; set; }
        public string DisplayDate { get; set; }
        public string DisplayTime { get; set; }
        public ContactModel Author { get; set; }
        public bool ShowImage { get; set; }
        public bool ShowSenderName { get; set; }
        [ObservableProperty] private string _subText;
        [ObservableProperty] private bool _showSubText;
        [ObservableProperty] private bool _isErrorText;
    }
}
