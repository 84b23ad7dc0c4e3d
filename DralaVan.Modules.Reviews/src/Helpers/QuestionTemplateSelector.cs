/*
 * Chooses the data template for a QuestionAndAnswers item from its question's type string, using
 * the templates assigned to the properties. The case strings repeat the values of ReviewConstants,
 * so a new or renamed type needs a case here. A template property left unset yields null for its
 * type.
 */
using DralaVan.Modules.Reviews.Models;

namespace DralaVan.Modules.Reviews.Helpers;

public class QuestionTemplateSelector : DataTemplateSelector
{
    public DataTemplate RatingTemplate { get; set; }

    public DataTemplate TextTemplate { get; set; }

    public DataTemplate BooleanTemplate { get; set; }

    public DataTemplate MultiChoiceTemplate { get; set; }

    public DataTemplate RangeTemplate { get; set; }

    public DataTemplate LikertTemplate { get; set; }

    public DataTemplate CalculatedRatingTemplate { get; set; }

    public DataTemplate NullTemplate { get; set; }

    public DataTemplate UnsupportedTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Any other item type, including null, gets no template.
        if (item is not QuestionAndAnswers questionAndAnswer) return null;
        DataTemplate selectedTemplate = null;
        switch (questionAndAnswer.Question.Type)
        {
            case "text":
                selectedTemplate = TextTemplate;
                break;
            case "multi_option":
                selectedTemplate = MultiChoiceTemplate;
                break;
            case "range":
                selectedTemplate = RangeTemplate;
                break;
            case "likert":
                selectedTemplate = LikertTemplate;
                break;
            case "rating":
                selectedTemplate = RatingTemplate;
                break;
            case "calculated_rating":
                selectedTemplate = CalculatedRatingTemplate;
                break;
            case "boolean":
                selectedTemplate = BooleanTemplate;
                break;
            // A null type has its own template, separate from unknown strings that fall to
            // UnsupportedTemplate; matching is case-sensitive, so "Text" counts as unsupported.
            case null:
                selectedTemplate = NullTemplate;
                break;
            default:
                selectedTemplate = UnsupportedTemplate;
                break;
        }

        return selectedTemplate;
    }
}
