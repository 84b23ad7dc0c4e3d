namespace DralaVan.Modules.OneOnOnes.Models;

/// <summary>
/// Range question with its notes, with the same bounds and labels as RangeTypedQuestion.
/// </summary>
public class RangeQuestionAndNotes : QuestionAndNotes
{
    public int Start { get; set; }
    public string StartText { get; set; }
    public int End { get; set; }
    public string EndText { get; set; }
    /// <summary>Whether the edit screen last found this topic's range invalid.</summary>
    public bool HasRangeError { get; set; }
}
