/*
 * Numeric answer that is valid only when Value is set; an unset value goes to the snapshot as
 * null.
 */
namespace DralaVan.Modules.Reviews.Models;

public class CalculatedRatingAnswerType : AnswerType
{
    public float? Value { get; set; }

    public override object GetAnswerValue() => Value;

    public override bool HasValidAnswer() => Value.HasValue;

    public override SnapshotAnswerInput ToSnapshotAnswerInput() => new()
    {
        item = Item.Pk,
        answer = Value,
    };
}
