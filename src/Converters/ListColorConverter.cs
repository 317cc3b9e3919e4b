/*
 * Maps short codes and transaction labels to either a localised word or a colour string, so one
 * converter feeds both text and colour bindings. Matching is exact and case-sensitive, the first
 * match wins, and any string not listed comes back unchanged.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListColorConverter : IValueConverter
    {
        public ListColorConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value makes this cast throw InvalidCastException. Null gives null.
            var colortext = (string)value;

            if (colortext == null)
                return null;

            if (value.ToString() == "H")
            {
                // H, E and K give localised resource strings rather than colours.
                return AppResources.acik;
            }
            else if (value.ToString() == "E")
            {
                return AppResources.kapali;
            }
            else if (value.ToString() == "K")
            {
                return AppResources.kismi;
            }
            else if (value.ToString() == "Alış")
            {
                // Alış, G, T and Gider Faturası share this colour string. Satış, C and Gelir
                // Faturası share the other one.
                return "#DB4437";
            }
            else if (value.ToString() == "Satış")
            {
                return "#0F9D58";
            }
            else if (value.ToString() == "G")
            {
                return "#DB4437";
            }
            else if (value.ToString() == "C")
            {
                return "#0F9D58";
            }
            else if (value.ToString() == "T")
            {
                return "#DB4437";
            }
            else if (value.ToString() == "Gider Faturası")
            {
                return "#DB4437";
            }
            else if (value.ToString() == "Gelir Faturası")
            {
                return "#0F9D58";
            }
            else if (value.ToString() == "0")
            {
                // The digit codes also give resource text, so "0" shows AppResources.ekle.
                return AppResources.ekle;
            }
            else if (value.ToString() == "1")
            {
                return AppResources.sil;
            }
            // Unmatched text such as "X" is passed through as is.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
