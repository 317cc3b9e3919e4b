/*
 * Holds one line: an int sayi, five strings and lotno.
 */
namespace DorvoZo.ViewModels
{
    public class DepoTransferList
    {
        public int sayi { get; set; }

        public string stokkod { get; set; }

        public string stokadi { get; set; }

        public string miktar { get; set; }

        public string fisno { get; set; }

        public string refno { get; set; }

        /// <summary>
        /// lotno is typed object, so it can hold a string, a number or null, and readers must check
        /// its runtime type before using it.
        /// </summary>
        public object lotno { get; set; }
    }
}
