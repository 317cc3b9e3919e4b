/*
 * Holds one address record as twenty settable string properties with no logic, so every value is
 * kept exactly as text and starts out null until assigned.
 */
namespace DorvoZo.ViewModels;

public class AdresDetails
{
    public string kodu { get; set; }

    public string adreskod { get; set; }

    public string yetkili { get; set; }

    /// <summary>
    /// Each phone, fax and mobile value has a separate b-suffixed partner; nothing here links,
    /// copies or checks the two.
    /// </summary>
    public string telefon { get; set; }

    public string telefonb { get; set; }

    public string telefon2 { get; set; }

    public string telefon2b { get; set; }

    public string ceptel { get; set; }

    public string ceptelb { get; set; }

    public string faks { get; set; }

    public string faksb { get; set; }

    public string email { get; set; }

    public string aciklama { get; set; }

    public string adres { get; set; }

    public string semt { get; set; }

    public string ilce { get; set; }

    public string sehir { get; set; }

    public string vdaire { get; set; }

    public string vnumara { get; set; }

    public string ozelkod { get; set; }
}
