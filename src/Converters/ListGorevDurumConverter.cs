/*
 * Turns a task status code into localised text. A and K have their own entries, and any other
 * non-null string shares a third.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListGorevDurumConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null returns null; a non-string value throws at the cast.
            var colortext = (string)value;

            if (colortext == null)
                return null;

            if (value.ToString() == "A")
            {
                return AppResources.devamediyor;
            }
            else if (value.ToString() == "K")
            {
                return AppResources.tamamlandi;
            }
            else if (value.ToString() != "A" || value.ToString() != "K")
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
