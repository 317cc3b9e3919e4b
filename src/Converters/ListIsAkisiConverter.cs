/*
 * Labels a record change code as localised text. "I" and "U" map to AppResources entries, other
 * strings pass through, and null gives null.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListIsAkisiConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for non-strings.
            var colortext = (string)value;

            if (colortext == null)
                return null;


            if (value.ToString() == "I")
            {
                return AppResources.yenikayit;
            }
            else if (value.ToString() == "U")
            {
                return AppResources.guncelleme;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
