/*
 * Holds one row of fifteen string properties with no logic; values such as miktar, netfiyat and
 * dovkur are strings, so sorting them compares text, and "10" sorts before "9" unless parsed
 * first.
 */
namespace DorvoZo.ViewModels;

public class StockExtract
{
    public string stokkod { get; set; }

    public string cinsi { get; set; }

    public string aciklama { get; set; }

    public string kodu { get; set; }

    public string firma { get; set; }

    public string fisturu { get; set; }

    public string miktar { get; set; }

    public string netfiyat { get; set; }

    public string dovkod { get; set; }

    public string nettutar { get; set; }

    public string tarih { get; set; }

    public string gc { get; set; }

    public string birim { get; set; }

    public string dovkur { get; set; }

    public string depokod { get; set; }
}
