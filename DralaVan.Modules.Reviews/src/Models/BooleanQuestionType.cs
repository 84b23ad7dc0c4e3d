/*
 * Question subtype holding one text for true and one for false.
 */
namespace DralaVan.Modules.Reviews.Models;

public class BooleanQuestionType : QuestionType
{
    public string TrueText { get; set; }
    public string FalseText { get; set; }
}
