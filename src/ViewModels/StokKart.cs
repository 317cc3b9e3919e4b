/*
 * Plain data holder; every price, rate and code is a string, so each needs parsing before any
 * calculation.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// A stock card with its prices and picture (base64).
/// </summary>
public class StokKart
{
    public string stokkod { get; set; }
    public string stokadi { get; set; }
    public string stokadi2 { get; set; }
    public string birim { get; set; }
    public string sgrup1 { get; set; }
    public string krtstok { get; set; }
    public string kdv { get; set; }
    public string rafkodu { get; set; }
    public string girfiyat { get; set; }
    public string dovkod { get; set; }
    public string satfiyat { get; set; }
    public string dovkod2 { get; set; }
    public string aciklama { get; set; }
    public string b001 { get; set; }
    public string b012 { get; set; }
    /// <summary>
    /// Convert.FromBase64String turns this text into image bytes; it throws on null, so check
    /// before decoding.
    /// </summary>
    public string resim { get; set; }
}
