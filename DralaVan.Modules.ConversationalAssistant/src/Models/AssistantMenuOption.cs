/*
 * Plain data for one menu entry, with settable title, link, group name and visibility and
 * enablement flags.
 */
namespace DralaVan.Modules.ConversationalAssistant.Models {
    public class AssistantMenuOption {
        public string Title { get; set; }

        public bool IsVisible { get; set; }

        public bool IsEnabled { get; set; }

        public string URL { get; set; }

        public string GroupName { get; set; }
    }
}
