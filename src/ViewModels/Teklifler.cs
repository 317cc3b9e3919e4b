/*
 * Plain data holder; every field is a string as the service sends it, so dates and amounts need
 * parsing before they are compared or summed.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// Quote row.
/// </summary>
public class Teklifler
{
    public string fisno { get; set; }
    public string durum { get; set; }
    public string kodu { get; set; }
    public string firma { get; set; }
    public string tarih { get; set; }
    public string hazirlayan { get; set; }
    public string evrakno { get; set; }
    public string teklifkonu { get; set; }
    public string aciklama { get; set; }
    public string gentop { get; set; }
    public string dovkod { get; set; }
}
