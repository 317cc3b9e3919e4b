using System.Globalization;

namespace DorvoZo
{
    public static class StringExtensions
    {
        /// <summary>
        /// Reads a date from text; null or unreadable text gives DateTime.MinValue, so a template
        /// built before its binding has a value does not throw.
        /// </summary>
        public static DateTime? ToDateTime(this string text)
        {
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var tarih))
                return tarih;
            return DateTime.MinValue;
        }
    }
}
