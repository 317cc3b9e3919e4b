/*
 * Gives a MAUI Color for a service state. "X" and "Y" each have a colour, and any other value,
 * including null, gets a third.
 */
using Microsoft.Maui.Graphics.Converters;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListServisDurumConverter : IValueConverter
    {
        /// <summary>
        /// This instance field is overwritten on every call before it is read, so the result
        /// depends only on the current value.
        /// </summary>
        string hexcode;
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value makes this cast throw, even though the comparisons below use
            // ToString.
            var colortext = (string)value;

            var converter = new ColorTypeConverter();

            // A null value gets the default colour.
            if (value?.ToString() == "X")
            {
                this.hexcode = "#0EAD69";
            }
            else if (value?.ToString() == "Y")
            {
                this.hexcode = "#30638E";
            }
            else
            {
                this.hexcode = "#3A86FF";
            }
            // Returns a Color object, not a hex string as the list converters do.
            return (Microsoft.Maui.Graphics.Color)converter.ConvertFromInvariantString(this.hexcode);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
