/*
 * Chooses the data template for a question item by its Type string; the five template properties
 * are set from XAML.
 */
using DralaVan.Modules.OneOnOnes.Models;

namespace DralaVan.Modules.OneOnOnes.Helpers;

public class QuestionTemplateSelector: DataTemplateSelector
{
    public DataTemplate TextTemplate { get; set; }
    public DataTemplate MultiChoiceTemplate { get; set; }
    public DataTemplate RangeTemplate { get; set; }
    public DataTemplate NullTemplate { get; set; }
    public DataTemplate UnsupportedTemplate { get; set; }
    
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Items that are not QuestionAndNotes get no template at all.
        if (item is not QuestionAndNotes {} question)
            return null;

        // Matching is exact and case-sensitive, so "Text" falls to UnsupportedTemplate, while a
        // null Type uses NullTemplate.
        return question.Type switch
        {
            "text" => TextTemplate,
            "multi_option" => MultiChoiceTemplate,
            "range" => RangeTemplate,
            null => NullTemplate,
            _ => UnsupportedTemplate
        };
    }
}
