/*
 * Range answer kept as a string; it is valid when non-empty and is parsed to a double for the
 * snapshot.
 */
using System;

namespace DralaVan.Modules.Reviews.Models;

public class RangeAnswerType : AnswerType
{
    public string RangeAnswer { get; set; }

    public override object GetAnswerValue() => RangeAnswer;

    public RangeAnswerType(string answer)
    {
        RangeAnswer = answer;
    }

    public override bool HasValidAnswer() => RangeAnswer is { Length: > 0 };

    public override SnapshotAnswerInput ToSnapshotAnswerInput()
    {
        try
        {
            return new SnapshotAnswerInput
            {
                item = Item.Pk,
                answer = Convert.ToDouble(RangeAnswer),
            };
        }
        catch
        {
            return new SnapshotAnswerInput
            {
                item = Item.Pk,
                answer = null,
            };
        }
    }
}
