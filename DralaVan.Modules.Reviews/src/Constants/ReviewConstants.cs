/*
 * String identifiers for question types; QuestionTemplateSelector switches on the same literal
 * values, so a renamed or added type must change in both places.
 */
namespace DralaVan.Modules.Reviews.Constants;

public static class ReviewConstants
{
    public const string LikertQuestionType = "likert";
    public const string TextQuestionType = "text";
    public const string MultiOptionQuestionType = "multi_option";
    public const string RatingQuestionType = "rating";
    public const string BooleanQuestionType = "boolean";
    public const string RangeQuestionType = "range";
    public const string CalculatedRatingQuestionType = "calculated_rating";
}
