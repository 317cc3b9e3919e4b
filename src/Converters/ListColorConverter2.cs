/*
 * Picks one of two colour strings for the codes "0" and "1". Other strings pass through, and null
 * stays null.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListColorConverter2 : IValueConverter
    {
        public ListColorConverter2()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for a non-string value.
            var colortext = (string)value;

            if (colortext == null)
                return null;

            if (value.ToString() == "0")
            {
                return "#DB4437";

            }
            else if (value.ToString() == "1")
            {
                return "#0F9D58";
            }
            // Any other code, e.g. "2", returns the original string unchanged rather than a
            // colour.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
