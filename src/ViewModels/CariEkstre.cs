namespace DorvoZo.ViewModels;

/// <summary>
/// Movement line of a customer statement; evraktipi F is an invoice, I a waybill.
/// </summary>
public class CariEkstre
{
    public string tarih { get; set; }
    public string fisno { get; set; }
    public string evraktipi { get; set; }
    public string fisturu { get; set; }
    public string evrakno { get; set; }
    public string aciklama { get; set; }
    public string borc { get; set; }
    public string alacak { get; set; }
    public string bakiye { get; set; }
}
