/*
 * Free-text question with a flag for short input.
 */
namespace DralaVan.Modules.Reviews.Models;

public class TextQuestionType : QuestionType
{
    public bool ShortInput { get; set; }
}
