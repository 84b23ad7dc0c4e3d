/*
 * Note hierarchy whose JSON is deserialized into the subtype named by the property present:
 * Answer, AnswerIndex or Choices.
 */
using JsonSubTypes;
using Newtonsoft.Json;

namespace DralaVan.Modules.OneOnOnes.Models;

[JsonConverter(typeof(JsonSubtypes))]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(TextNotesType), "Answer")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(RangeNotesType), "AnswerIndex")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(McqNotesType), "Choices")]
public class NotesType        
{
    public int Pk { get; set; }
    public UserProfileType Creator { get; set; }
} 

public class TextNotesType : NotesType
{
    public string Answer { get; set; }
}

public class RangeNotesType : NotesType
{
    public int AnswerIndex { get; set; }
}

public class McqNotesType : NotesType
{
    /// <summary>
    /// Each edge node wraps one chosen Option, the shape that AnswerIsSelectedBoolConverter and
    /// OptionsToTextConverter read.
    /// </summary>
    public Connection<Options> Choices { get; set; }
}

public class Options
{
    public Option Option { get; set; }
}
