/*
 * Likert question whose labels are rebuilt from Style and OptionCount by the helper on every read
 * of Labels.
 */
using System.Collections.Generic;
using DralaVan.Modules.Reviews.Helpers;

namespace DralaVan.Modules.Reviews.Models;

public class LikertQuestionType : QuestionType
{
    public int OptionCount { get; set; }
    public int Style { get; set; }
    
    public Dictionary<int, string> Labels => LikertScaleHelper.GetLikertScaleLabels(Style, OptionCount);
}
