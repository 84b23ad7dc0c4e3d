/*
 * Question subtype listing member entries, each linking a target rating item with an integer
 * weighting, along with a maximum value.
 */
namespace DralaVan.Modules.Reviews.Models;

public class CalculatedRatingQuestionType : QuestionType
{
    public Connection<Members> Members { get; set; }
    public int MaxValue { get; set; }
}

public class Members
{
    public int Pk { get; set; }
    public int Weighting { get; set; }
    public TargetRatingItem TargetRatingItem { get; set; }
}

public class TargetRatingItem
{
    public int Pk { get; set; }
    public string Title { get; set; }
}
