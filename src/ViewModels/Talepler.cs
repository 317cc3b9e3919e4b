/*
 * Holds one record of an int sayi and seventeen string fields, with no logic or checks between
 * them.
 */
namespace DorvoZo.ViewModels;

public class Talepler
{
    public int sayi { get; set; }

    public string stokkod { get; set; }

    public string stokadi { get; set; }

    public string miktar { get; set; }

    public string refno { get; set; }

    /// <summary>
    /// taleponay, onaylayan and onaytarih are separate strings; setting one neither fills nor
    /// clears the others, so keeping them consistent is up to the caller.
    /// </summary>
    public string taleponay { get; set; }

    public string kodu { get; set; }

    public string firma { get; set; }

    public string aciklama { get; set; }

    public string aciklama2 { get; set; }

    public string istenentarih { get; set; }

    public string ok1 { get; set; }

    public string ok2 { get; set; }

    public string teslimalan { get; set; }

    public string teslimeden { get; set; }

    public string teslimtar { get; set; }

    public string onaylayan { get; set; }

    public string onaytarih { get; set; }
}
