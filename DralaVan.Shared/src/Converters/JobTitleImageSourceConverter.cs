using System.Globalization;

namespace DralaVan.Shared.Converters
{
    /// <summary>The picture a directory row shows beside an employee's job title (job_title.png).</summary>
    public class JobTitleImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ImageSource.FromFile("job_title.png");

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
