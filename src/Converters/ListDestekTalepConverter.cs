/*
 * Translates status codes into localised text: the digits "0" to "3" and the letters S, B, K and A
 * each map to an AppResources string. Anything else passes through, and null gives null.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListDestekTalepConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only strings are accepted; any other type throws at this cast.
            var colortext = (string)value;

            if (colortext == null)
                return null;

            if (value.ToString() == "0")
            {
                return AppResources.beklemede;


            }
            else if (value.ToString() == "1")
            {
                return AppResources.onaylandıyapilacak;
            }
            else if (value.ToString() == "2")
            {
                return AppResources.reddedildiyapilamaz;
            }
            else if (value.ToString() == "3")
            {
                return AppResources.tamamlandi;
            }
            else if (value.ToString() == "S")
            {
                return AppResources.serviste;
            }
            else if (value.ToString() == "B")
            {
                // B and A lead to the same resource, AppResources.bosta, so both show identical
                // text.
                return AppResources.bosta;
            }
            else if (value.ToString() == "K")
            {
                return AppResources.kirada;
            }
            else if (value.ToString() == "A")
            {
                return AppResources.bosta;
            }
            // Codes are compared exactly and case-sensitively, so "b" returns "b".
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
