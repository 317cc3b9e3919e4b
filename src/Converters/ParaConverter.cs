/*
 * Turns a one-letter currency code into its symbol: L, E, D and S map to lira, euro, dollar and
 * pound signs. Other strings pass through, and null stays null.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ParaConverter : IValueConverter
    {
        public ParaConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for a non-string value.
            var colortext = (string)value;

            if (colortext == null)
                return null;

            // Codes are matched exactly, so a lower-case "l" is returned unchanged.
            if (value.ToString() == "L")
            {
                return "₺";
            }
            else if (value.ToString() == "E")
            {
                return "€";
            }
            else if (value.ToString() == "D")
            {
                return "$";
            }
            else if (value.ToString() == "S")
            {
                return "£";
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
