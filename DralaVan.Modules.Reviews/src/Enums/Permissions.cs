/*
 * Three permission levels, implicitly 0 to 2; ReviewAnswerHelper compares raw ints against No.
 */
namespace DralaVan.Modules.Reviews.Enums;

public enum Permissions
{
    No,
    Yes,
    IfStateAllows
}
