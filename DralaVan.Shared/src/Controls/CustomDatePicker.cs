namespace DralaVan.Shared.Controls;

/// <summary>
/// The date picker the schedule filter pages hide behind a tappable row.
/// </summary>
public class CustomDatePicker : DatePicker
{
}
