/*
 * Shows a number with group separators and no decimals, and reads typed text back as a whole
 * number.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DorvoZo.Converters
{
    public class CurrencyConverter2 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The "N0" format rounds to a whole number and uses the current culture's separators.
            return (decimal.Parse(value.ToString())).ToString("N0");

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-digits are dropped, so "1,234" gives "1234" and comes back as 1234, not 12.34.
            string onlyNumbers = Regex.Replace(value.ToString(), @"\D", "");

            if (onlyNumbers.Length > 0)
            {
                long number;

                // Digit strings beyond the range of long fall back to 0.
                if (!long.TryParse(onlyNumbers, out number))
                    return 0m;

                if (number <= 0)
                    return 0m;

                // This branch returns the boxed long, while the zero branches return a decimal.
                return number;
            }

            return 0m;
           
        }
    }
}
