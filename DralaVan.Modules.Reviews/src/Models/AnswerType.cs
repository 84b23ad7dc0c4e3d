/*
 * Base answer model that deserializes polymorphically: the JSON converter picks a subclass by
 * which marker property the payload contains, and each subclass overrides the three virtual
 * methods to expose, validate and convert its answer.
 */
using System;
using JsonSubTypes;
using Newtonsoft.Json;

namespace DralaVan.Modules.Reviews.Models;

[JsonConverter(typeof(JsonSubtypes))]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(TextAnswerType), "AnswerDataType")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(BooleanAnswerType), "BooleanAnswer")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(RangeAnswerType), "RangeAnswer")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(MultiChoiceAnswerType), "Choices")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(LikertAnswerType), "LikertAnswer")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(RatingAnswerType), "ChoiceValue")]
[JsonSubtypes.KnownSubTypeWithProperty(typeof(CalculatedRatingAnswerType), "Value")]
public class AnswerType
{
    public UserProfileType Responder { get; set; }
    public bool CanChange { get; set; }
    public Item Item { get; set; }
    
    /// <summary>
    /// A payload that matches no listed property stays a plain AnswerType, and these three methods
    /// then throw NotSupportedException.
    /// </summary>
    public virtual object GetAnswerValue() => throw new NotSupportedException();
    public virtual bool HasValidAnswer() => throw new NotSupportedException();
    public virtual SnapshotAnswerInput ToSnapshotAnswerInput() => throw new NotSupportedException();
}
