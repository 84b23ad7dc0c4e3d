using DralaVan.Shared.Enums;
using DralaVan.Shared.Models.Chat;

namespace DralaVan.Modules.Chat.Helpers
{
    public class CustomChatItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LoadPreviousTemplate { get; set; }
        public DataTemplate IncomingTemplate { get; set; }
        public DataTemplate BreakTemplate { get; set; }
        public DataTemplate OutgoingTemplate { get; set; }

        /// <summary>
        /// Any template property left unset is returned as null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var chatItem = item as SimpleChatItem;
            // Items that are not SimpleChatItem get no template.
            if (chatItem is null) return null;

            // Incoming is the fallback for any TemplateType value not handled below.
            DataTemplate dataTemplate = IncomingTemplate;
            switch (chatItem.TemplateType)
            {
                case ChatTemplateType.LoadPrevious:
                    dataTemplate = LoadPreviousTemplate;
                    break;
                case ChatTemplateType.Incoming:
                    dataTemplate = IncomingTemplate;
                    break;
                case ChatTemplateType.Break:
                    dataTemplate = BreakTemplate;
                    break;
                case ChatTemplateType.Outgoing:
                    dataTemplate = OutgoingTemplate;
                    break;
            }

            return dataTemplate;
        }
    }
}
