/*
 * Holds one entry: an int sayi and four string fields, with no logic.
 */
namespace DorvoZo.ViewModels;

public class DigerAdresler
{
    public int sayi { get; set; }

    public string adreskod { get; set; }

    public string adres { get; set; }

    public string sehir { get; set; }

    public string semt { get; set; }
}
