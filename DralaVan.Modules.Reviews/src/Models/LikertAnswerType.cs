/*
 * Integer Likert answer that always counts as valid and goes into the snapshot unchanged.
 */
namespace DralaVan.Modules.Reviews.Models;

public class LikertAnswerType : AnswerType
{
    public int LikertAnswer { get; set; }

    public override object GetAnswerValue() => LikertAnswer;

    public override bool HasValidAnswer() => true;

    public override SnapshotAnswerInput ToSnapshotAnswerInput() => new()
    {
        item = Item.Pk,
        answer = LikertAnswer,
    };
}
