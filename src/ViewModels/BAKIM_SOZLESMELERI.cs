/*
 * Plain data holder: each field is a string, so the contract's dates and flags keep the service's
 * format and need parsing wherever they are used.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// Maintenance contract of a customer.
/// </summary>
public class BAKIM_SOZLESMELERI
{
    public string SOZ_KOD { get; set; }
    public string SOZ_CARIKOD { get; set; }
    public string SOZ_FIRMA_CARIKOD { get; set; }
    public string SOZ_BASTAR { get; set; }
    public string SOZ_BITTAR { get; set; }
    public string SOZ_VADE { get; set; }
    public string SOZ_GRUPKODU { get; set; }
    public string SOZ_KAPALI { get; set; }
    public string SOZ_ACIKLAMA { get; set; }
}
