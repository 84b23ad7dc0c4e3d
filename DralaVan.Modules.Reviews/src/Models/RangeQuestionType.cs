/*
 * Range question with integer start and end, their texts, and whether decimals are allowed.
 */
namespace DralaVan.Modules.Reviews.Models;

public class RangeQuestionType : QuestionType
{
    public int Start { get; set; }
    public int End { get; set; }
    public string StartText { get; set; }
    public string EndText { get; set; }
    public bool AllowDecimals { get; set; }
}
