/*
 * Turns a service status code into localised status text. A, * and B each have their own text, and
 * every other non-null string shares one.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListColorServisConverter : IValueConverter
    {
        public ListColorServisConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var colortext = (string)value;

            // A null value returns null before any comparison.
            if (colortext == null)
                return null;

            if (value.ToString() == "A")
            {
                return AppResources.devamediyor;
            }
            else if (value.ToString() == "*")
            {
                return AppResources.isbitirildi;
            }
            else if (value.ToString() == "B")
            {
                return AppResources.beklemede;
            }
            else if (value.ToString() != "A" || value.ToString() != "B" || value.ToString() != "*")
            {
                return AppResources.sonuclandi;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
