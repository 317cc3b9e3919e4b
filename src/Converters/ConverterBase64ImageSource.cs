/*
 * Turns base64 text into an image source for display. Converting back is not supported.
 */
using System;
using System.Globalization;

namespace DorvoZo.Converters
{
    public class ConverterBase64ImageSource : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var base64 = (string)value;

            if (base64 == null)
                return null;

            // The bytes are decoded once. Text that is not valid base64 throws FormatException
            // here.
            var imageBytes = System.Convert.FromBase64String(base64);
            // The factory opens a fresh MemoryStream over the same bytes on every call, so the
            // image can be loaded more than once.
            return ImageSource.FromStream(
                   () => new MemoryStream(imageBytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
