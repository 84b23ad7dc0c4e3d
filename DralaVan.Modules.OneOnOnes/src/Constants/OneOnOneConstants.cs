/*
 * Holds string identifiers for three question kinds: text, multiple options and range.
 */
namespace DralaVan.Modules.OneOnOnes.Constants
{
    public class OneOnOneConstants
    {
        public const string TextQuestionType = "text"; 
        public const string MultiOptionQuestionType = "multi_option";
        public const string RangeQuestionType = "range";
    }
}
