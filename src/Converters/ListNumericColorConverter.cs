/*
 * Picks a colour string from the last character of a text value, giving ten distinct colours for
 * the digits 0 to 9. Texts ending in a non-digit are returned unchanged, so the caller gets the
 * original text instead of a colour.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListNumericColorConverter : IValueConverter
    {
        public ListNumericColorConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value makes this cast throw InvalidCastException.
            var colortext = (string)value;

            // Null or empty text has no last character and gets no colour.
            if (string.IsNullOrEmpty(colortext))
                return null;

            // Only the last character counts, so "A17" and "7" both give the colour for 7, and
            // "120" gives the colour for 0.
            if (colortext.Substring(colortext.Length - 1) == "0")
            {
                return "#4285F4";

            }
            else if (colortext.Substring(colortext.Length - 1) == "1")
            {
                return "#8A2BE2";
            }
            else if (colortext.Substring(colortext.Length - 1) == "2")
            {
                return "#DB4437";
            }
            else if (colortext.Substring(colortext.Length - 1) == "3")
            {
                return "#F4B400";
            }
            else if (colortext.Substring(colortext.Length - 1) == "4")
            {
                return "#E11383";
            }
            else if (colortext.Substring(colortext.Length - 1) == "5")
            {
                return "#F5821F";
            }
            else if (colortext.Substring(colortext.Length - 1) == "6")
            {
                return "#683817";
            }
            else if (colortext.Substring(colortext.Length - 1) == "7")
            {
                return "#ca2c92";
            }
            else if (colortext.Substring(colortext.Length - 1) == "8")
            {
                return "#26B9C8";
            }
            else if (colortext.Substring(colortext.Length - 1) == "9")
            {
                return "#ffea00";
            }
            // Reached when the last character is not a digit; e.g. "12a" comes back as "12a".
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
