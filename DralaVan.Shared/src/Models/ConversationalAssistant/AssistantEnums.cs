/*
 * Assistant chat enums; StringEnumConverter makes Newtonsoft.Json write MessageRole by name, such
 * as "User", while Module, lacking it, is written as its number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DralaVan.Shared.Models.ConversationalAssistant
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum MessageRole
    {
        System = 0,
        User = 1,
        Assistant = 2,
        Tool = 3
    }

    public enum Module
    {
        None = 0,
        Pay = 1,
        PayStub = 2,
    }
}
