/*
 * Declares two answer data types, implicitly numbered 0 and 1.
 */
namespace DralaVan.Modules.Reviews.Enums;

public enum AnswerDataType
{
    PlainText,
    TinyMCE
}
