/*
 * Plain data holder that Belge lists as a document's kalemler. Every field is a string, so amounts
 * and rates must be parsed before any sum is made.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// Line of an invoice, waybill or quote.
/// </summary>
public class FaturaKalem
{
    public string fisno { get; set; }
    public string stokkod { get; set; }
    public string cinsi { get; set; }
    public string aciklama { get; set; }
    public string miktar { get; set; }
    public string birim { get; set; }
    public string fiyat { get; set; }
    public string tutar { get; set; }
    public string pcinsi { get; set; }
    public string kdv { get; set; }
    public string tutartl { get; set; }
    public string dovkur { get; set; }
    public string lotno { get; set; }
}
