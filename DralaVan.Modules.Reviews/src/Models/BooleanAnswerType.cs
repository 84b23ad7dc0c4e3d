/*
 * Yes/no answer that always counts as valid and is sent to a snapshot as a number.
 */
using System;

namespace DralaVan.Modules.Reviews.Models;

public class BooleanAnswerType : AnswerType
{
    public bool BooleanAnswer { get; set; }

    public override object GetAnswerValue() => BooleanAnswer;

    public override bool HasValidAnswer() => true;

    /// <summary>
    /// Convert.ToInt32 turns true into 1 and false into 0.
    /// </summary>
    public override SnapshotAnswerInput ToSnapshotAnswerInput() => new()
    {
        item = Item.Pk,
        answer = Convert.ToInt32(BooleanAnswer),
    };
}
