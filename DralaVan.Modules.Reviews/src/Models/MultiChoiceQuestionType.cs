/*
 * Multiple-choice question with its option list and a flag for single choice.
 */
namespace DralaVan.Modules.Reviews.Models;

public class Options
{
    public int Pk { get; set; }
    public string Title { get; set; }
}

public class MultiChoiceQuestionType : QuestionType
{
    public Connection<Options> Options { get; set; }
    public bool SingleChoice { get; set; }
}
