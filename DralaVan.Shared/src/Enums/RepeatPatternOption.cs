namespace DralaVan.Shared.Enums;

/// <summary>
/// An availability's repeat pattern as the scheduling service numbers it (the same order as
/// RepeatOption: never, daily, weekly).
/// </summary>
public enum RepeatPatternOption
{
    Never = 0,
    Daily = 1,
    Weekly = 2,
}
