/*
 * Shows a number as local currency and reads typed text back as a decimal amount whose last two
 * digits are cents.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DorvoZo.Converters
{
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both the parsing and the "C" format follow the current culture.
            return (decimal.Parse(value.ToString())).ToString("C");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // Every non-digit is dropped, so "₺12,34" becomes "1234", which is read as cents below
            // and returns 12.34.
            string onlyNumbers = Regex.Replace(value.ToString(), @"\D", "");

            if (onlyNumbers.Length > 0)
            {
                long number;

                // A digit string too long to fit a long gives 0.00.
                if (!long.TryParse(onlyNumbers, out number))
                    return 0.00m;

                // Only digits remain, so no minus sign is possible and this catches zero values
                // such as "000".
                if (number <= 0)
                    return 0.00m;

                return number / 100m;
            }

            return 0.00m;
        }
    }
}
