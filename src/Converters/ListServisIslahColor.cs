/*
 * Gives a MAUI Color for the codes "A" and "B", a third colour for any other non-null string, and
 * null for null.
 */
using DorvoZo.Classes;
using Microsoft.Maui.Graphics.Converters;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListServisIslahColor : IValueConverter
    {
        public ListServisIslahColor()
        {
        }
        /// <summary>
        /// Set on every non-null call before the conversion reads it, so no value carries over
        /// between calls.
        /// </summary>
        string hexcolor;
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value throws at this cast.
            var colortext = (string)value;
            var converter = new ColorTypeConverter();

            if (colortext == null)
                return null;

            if (colortext == "A")
            {
                hexcolor = "#0EAD69";

            }
            else if (colortext == "B")
            {
                hexcolor = "#ffD23F";
            }
            else if (value.ToString() != "A" || value.ToString() != "B")
            {
                hexcolor = "#9B2226";
            }

            
            // The chosen hex string is parsed invariantly into a Color.
            return (Microsoft.Maui.Graphics.Color)converter.ConvertFromInvariantString(this.hexcolor);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
