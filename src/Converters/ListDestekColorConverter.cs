/*
 * Gives a colour string for each of the codes "0" to "3". Other strings pass through unchanged,
 * and null stays null.
 */
using Microsoft.Maui.Graphics.Converters;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListDestekColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value makes this cast throw.
            var colortext = (string)value;

            if (colortext == null)
                return null;

            // Matching is by exact string, so "00" or " 0" falls through to the unchanged return.
            if (value.ToString() == "0")
            {
                return "#2f5982";

            }
            else if (value.ToString() == "1")
            {
                return "#e39e83";
            }
            else if (value.ToString() == "2")
            {
                return "#a10028";
            }
            else if (value.ToString() == "3")
            {
                return "#005542";
            }
            // For unmatched codes the caller receives the original text instead of a colour.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
