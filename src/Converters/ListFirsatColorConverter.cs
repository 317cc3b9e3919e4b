/*
 * Maps three status labels to colour strings. Any other label is returned unchanged, and null
 * gives null.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListFirsatColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var colortext = (string)value;

            if (colortext == null)
                return null;

            // Labels must match exactly, including case and the dotted capital İ in "İptal
            // Edildi", because string equality here is ordinal.
            if (value.ToString() == "Takipte")
            {
                return "#1DA1F2";
            }
            else if (value.ToString() == "İptal Edildi")
            {
                return "#ff0000";
            }
            else if (value.ToString() == "Kabul Edildi")
            {
                return "#7FBA00";
            }

            // A label outside the three, e.g. "Takipte " with a trailing space, comes back as is.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
