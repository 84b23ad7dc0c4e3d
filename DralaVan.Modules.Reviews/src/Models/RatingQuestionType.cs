/*
 * Rating question that points to a named rating scale whose options each pair a label with a key
 * and an integer value.
 */
namespace DralaVan.Modules.Reviews.Models;

public class RatingOption
{
    public string Label { get; set; }
    public int Pk { get; set; }
    public int Value { get; set; }
}

public class Rating
{
    public string Description { get; set; }
    public string Name { get; set; }
    public Connection<RatingOption> Options { get; set; }
}

public class RatingQuestionType : QuestionType
{
    public Rating Rating { get; set; }
}
