/*
 * Rating answer that is valid only once a choice value is set; the snapshot gets that value and
 * the comment, and ChoiceLabel is not sent.
 */
namespace DralaVan.Modules.Reviews.Models;

public class RatingAnswerType : AnswerType
{
    public int? ChoiceValue { get; set; }
    public string ChoiceLabel { get; set; }
    public string Comment { get; set; }

    public override object GetAnswerValue() => ChoiceValue;

    public override bool HasValidAnswer() => ChoiceValue.HasValue;

    public override SnapshotAnswerInput ToSnapshotAnswerInput() => new()
    {
        item = Item.Pk,
        answer = ChoiceValue,
        comment = Comment,
    };
}
