/*
 * Section holding paired questions and answers, plus its title, description and manager-only flag.
 */
using System.Collections.Generic;

namespace DralaVan.Modules.Reviews.Models;

public class SectionQuestionAnswers
{
    public List<QuestionAndAnswers> QuestionAndAnswers { get; set; }
    public string Title { get; set; }
    public string Description { get; set; }
    public bool ManagerOnly { get; set; }
}
