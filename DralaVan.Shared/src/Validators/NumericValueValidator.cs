namespace DralaVan.Shared.Validators;

/// <summary>
/// Keeps a numeric entry to digits and one decimal point, at most integerDigits before the point
/// and decimalDigits after it (e.g. FormatValue(entry, 2, 2) keeps "12.50", turns "123.456" into "12.45").
/// </summary>
public static class NumericValueValidator
{
    public static void FormatValue(Entry entry, int integerDigits, int decimalDigits)
    {
        if (entry?.Text is null)
        {
            return;
        }

        var text = new string(entry.Text.Where(c => char.IsDigit(c) || c == '.').ToArray());
        var parts = text.Split('.');
        var whole = parts[0].Length > integerDigits ? parts[0][..integerDigits] : parts[0];
        var formatted = whole;
        if (parts.Length > 1)
        {
            var fraction = parts[1].Length > decimalDigits ? parts[1][..decimalDigits] : parts[1];
            formatted = $"{whole}.{fraction}";
        }

        if (formatted != entry.Text)
        {
            entry.Text = formatted;
        }
    }
}
