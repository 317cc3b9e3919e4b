using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    /// <summary>
    /// Shows a bound date, or date text, as dd.MM.yyyy; anything that is not a date is shown as
    /// it came.
    /// </summary>
    public class DateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime tarih)
                return tarih.ToString("dd.MM.yyyy");
            if (value is string metin && DateTime.TryParse(metin, culture, DateTimeStyles.None, out tarih))
                return tarih.ToString("dd.MM.yyyy");
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
