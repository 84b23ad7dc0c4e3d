/*
 * Holds one message in the assistant chat with its id, template type, optional hint text, feedback
 * and error flags, and attached source documents or paystub links. The primary-constructor
 * arguments seed the backing fields. Most properties notify through SetProperty, but TemplateType,
 * ChunkDocumentData and PaystubLinks are plain properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using DralaVan.Shared.Enums;

namespace DralaVan.Shared.Models.ConversationalAssistant
{
    /// <summary>
    /// Represents an individual conversation item in the assistant's conversation.
    /// </summary>
    public class AssistantConversationItem(string message, bool showSubText, string subText, ChatTemplateType templateType, Guid messageId, bool isfeedbackVisible = false, bool isErrorText = false, List<ChunkDocument>? documents = null, List<PaystubLink>? paystubLinks = null) : ObservableObject
    {
        /// <summary>
        /// These fields are assigned straight from the constructor arguments, so the SubText setter
        /// logic does not run at construction. Passing showSubText false with a non-empty subText
        /// keeps the hint hidden until SubText is assigned again.
        /// </summary>
        private string _message = message;
        private Guid _messageId = messageId;
        private bool _showSubText = showSubText;
        private string _subText = subText;
        private bool _isFeedbackVisible = isfeedbackVisible;
        private bool _isErrorText = isErrorText;

        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }

        public Guid MessageId
        {
            get => _messageId;
            set => SetProperty(ref _messageId, value);
        }

        public ChatTemplateType TemplateType { get; set; } = templateType;

        /// <summary>
        /// Indicates whether the SubText should be displayed.
        /// </summary>
        public bool ShowSubText
        {
            get => _showSubText;
            set => SetProperty(ref _showSubText, value);
        }

        public bool IsFeedbackVisible
        {
            get => _isFeedbackVisible;
            set => SetProperty(ref _isFeedbackVisible, value);
        }

        /// <summary>
        /// Text which will be displayed above the Message. Useful to show hints or 
        /// other information about the Message.
        /// </summary>
        public string SubText
        {
            get => _subText;
            set
            {
                // Each assignment recomputes ShowSubText and overrides any earlier value. "Tip"
                // makes it true; null or "" makes it false.
                SetProperty(ref _subText, value);
                ShowSubText = !string.IsNullOrEmpty(_subText);
            }
        }

        public List<ChunkDocument>? ChunkDocumentData { get; set; } = documents;

        /// <summary>
        /// A null paystubLinks argument becomes an empty list, so PaystubLinks is never null after
        /// construction. ChunkDocumentData, by contrast, keeps a null argument as null.
        /// </summary>
        public List<PaystubLink> PaystubLinks { get; set; } = paystubLinks ?? [];

        public bool IsErrorText
        {
            get => _isErrorText;
            set => SetProperty(ref _isErrorText, value);
        }
    }
}
