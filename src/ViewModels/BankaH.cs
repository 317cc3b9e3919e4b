/*
 * Holds one record with an int sayi and twelve string fields; values such as tutar and tutartl are
 * text, so any arithmetic on them needs parsing first.
 */
namespace DorvoZo.ViewModels;

public class BankaH
{
    public int sayi { get; set; }

    public string bkodu { get; set; }

    public string badi { get; set; }

    public string kodu { get; set; }

    public string firma { get; set; }

    public string tarih { get; set; }

    public string aciklama { get; set; }

    public string tutar { get; set; }

    public string dovkod { get; set; }

    public string tutartl { get; set; }

    public string islemtur { get; set; }

    public string ka { get; set; }

    public string ba { get; set; }
}
