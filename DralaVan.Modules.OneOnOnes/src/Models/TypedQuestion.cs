/*
 * Deserializes typed questions by type with JsonSubtypes. JSON holding the property named by
 * RangeTypedQuestion.Start becomes that subtype, and JSON holding SingleChoice becomes
 * McqTypedQuestion. Otherwise a plain TypedQuestion with the shared fields is created.
 */
using JsonSubTypes;
using Newtonsoft.Json;

namespace DralaVan.Modules.OneOnOnes.Models;

[JsonConverter(typeof(JsonSubtypes))]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(RangeTypedQuestion), nameof(RangeTypedQuestion.Start))]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(McqTypedQuestion), nameof(McqTypedQuestion.SingleChoice))]
public class TypedQuestion
{
    public int Pk { get; set; }

    public string Type { get; set; }

    public string Description { get; set; }

    public string Title { get; set; }

    public bool IsEditable { get; set; }

    public int State { get; set; }

    public Connection<NotesType> Notes { get; set; }

    public UserProfileType Creator { get; set; }
}
