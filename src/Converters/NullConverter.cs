using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    /// <summary>
    /// Shows "false" for null or empty text and "true" for anything else.
    /// </summary>
    public class NullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value counts as empty.
            if (string.IsNullOrEmpty(value?.ToString()))
            {
                return "false";
            }
            else
            {
                return "true";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
