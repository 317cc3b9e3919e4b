/*
 * Holds one row: an int sayi and thirteen string fields, with no logic.
 */
namespace DorvoZo.ViewModels;

public class StokBakiye
{
    public int sayi { get; set; }

    public string stokkod { get; set; }

    public string stokadi { get; set; }

    /// <summary>
    /// bakiye and satfiyat are strings, so ordering rows by them compares characters: "100" sorts
    /// before "20" unless both are parsed first.
    /// </summary>
    public string bakiye { get; set; }

    public string birim { get; set; }

    public string satfiyat { get; set; }

    public string satpcns { get; set; }

    public string dovkur { get; set; }

    public string kdv { get; set; }

    public string depokod { get; set; }

    public string grupkodu { get; set; }

    public string cinsi2 { get; set; }

    public string aciklama { get; set; }

    public string rafkodu { get; set; }
}
