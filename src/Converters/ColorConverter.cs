/*
 * Turns a colour string from a binding into a MAUI Color. Converting back ignores its input.
 */
using Microsoft.Maui.Graphics.Converters;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var converter = new ColorTypeConverter();
            // The string may be in any form ColorTypeConverter parses invariantly, such as
            // "#RRGGBB". A non-string value fails the cast.
            return (Microsoft.Maui.Graphics.Color)converter.ConvertFromInvariantString((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Always gives back "White", whatever colour the control holds.
            return "White";
        }
    }
}
