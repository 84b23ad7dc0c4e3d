/*
 * Text answer that validates and sends PlainTextAnswer, not Answer, together with its integer data
 * type.
 */
namespace DralaVan.Modules.Reviews.Models;

public class TextAnswerType : AnswerType
{
    public int AnswerDataType { get; set; }
    public string Answer { get; set; }
    public string PlainTextAnswer { get; set; }

    public TextAnswerType()
    { }

    /// <summary>
    /// Sets only the plain text; AnswerDataType stays 0 and Item stays null until assigned.
    /// </summary>
    public TextAnswerType(string answer)
    {
        PlainTextAnswer = answer;
    }

    public override object GetAnswerValue() => PlainTextAnswer;

    public override bool HasValidAnswer() => PlainTextAnswer is { Length: > 0 };

    public override SnapshotAnswerInput ToSnapshotAnswerInput() => new()
    {
        item = Item.Pk,
        answer = PlainTextAnswer,
        answerDataType = AnswerDataType,
    };
}
