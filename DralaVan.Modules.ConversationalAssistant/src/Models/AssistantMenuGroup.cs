/*
 * Holds menu options as a named list; the constructor copies any given options into the list, and
 * null options leave the group empty.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.ConversationalAssistant.Models {
    public class AssistantMenuGroup : List<AssistantMenuOption> {
        public AssistantMenuGroup(string name, List<AssistantMenuOption> options) {
            Name = name;
            if (options != null) AddRange(options);
        }

        public string Name { get; private set; }
    }
}
