/*
 * Turns the same three status labels into localised text from AppResources. Unknown labels pass
 * through, and null gives null.
 */
using DorvoZo.Language;
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ListFirsatTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value throws InvalidCastException here.
            var colortext = (string)value;

            if (colortext == null)
                return null;

            // Comparison is ordinal, so the stored label must match exactly; "takipte" in lower
            // case is not matched.
            if (value.ToString() == "Takipte")
            {
                return AppResources.devamediyor;
            }
            else if (value.ToString() == "İptal Edildi")
            {
                return AppResources.iptal;
            }
            else if (value.ToString() == "Kabul Edildi")
            {
                return AppResources.kabuledildi;
            }

            // Unmatched labels are shown as stored.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();

        }
    }
}
