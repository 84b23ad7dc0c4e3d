using System.Globalization;

namespace DralaVan.Modules.OneOnOnes.Helpers;

/// <summary>
/// True when there is a note, the opposite of IsNullNoteToBoolConverter.
/// </summary>
public class InverseIsNullNoteToBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value != null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
