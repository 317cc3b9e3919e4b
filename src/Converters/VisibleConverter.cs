/*
 * Decides visibility from a saved preference rather than the bound value: "stokfiyat" set to "H"
 * gives "false", and anything else gives "true".
 */
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public  class VisibleConverter: IValueConverter
    {
        public VisibleConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value is ignored. An unset preference reads as "" and so gives "true".
            if(Preferences.Get("stokfiyat", "").ToString() ==  "H")
            {
                // The results are the strings "false" and "true", not booleans.
                return "false";
            }
            else
            {
                return "true";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
