/*
 * Carries one record of forty-six settable properties: two ints and forty-four strings. No member
 * validates, converts or relates anything, so each value is held exactly as it was set. Unset
 * strings are null and unset ints are 0.
 */
namespace DorvoZo.ViewModels;

public class Araclar
{
    /// <summary>
    /// sayi and yakityzd are the only int members; both default to 0, so a stored 0 cannot be told
    /// apart from a value that was never set.
    /// </summary>
    public int sayi { get; set; }

    public int yakityzd { get; set; }

    public string plaka { get; set; }

    public string kodu { get; set; }

    public string marka { get; set; }

    public string ototip { get; set; }

    public string model { get; set; }

    public string aciklama { get; set; }

    public string sasino { get; set; }

    public string mottip { get; set; }

    public string sanztip { get; set; }

    public string sanzno { get; set; }

    public string serino { get; set; }

    public string durum { get; set; }

    public string otookod1 { get; set; }

    public string otookod2 { get; set; }

    public string anahtar { get; set; }

    public string radyo { get; set; }

    public string doseme { get; set; }

    public string renk { get; set; }

    public string garbelno { get; set; }

    public string enjtip { get; set; }

    public string regmar { get; set; }

    public string regtip { get; set; }

    public string regseri { get; set; }

    public string mvalfmar { get; set; }

    public string mvalftip { get; set; }

    public string mvalfseri { get; set; }

    public string gvalfmar { get; set; }

    public string gvalfseri { get; set; }

    public string kircarikod { get; set; }

    public string kiraaciklama { get; set; }

    public string yaktip { get; set; }

    public string tescilno { get; set; }

    public string yetkikodu { get; set; }

    public string xfirma { get; set; }

    /// <summary>
    /// These trailing members are plain strings like the rest; no format is enforced, so any reader
    /// that parses them must handle null, empty or malformed text itself.
    /// </summary>
    public string tsigbittar { get; set; }

    public string muabittar { get; set; }

    public string kaskobittar { get; set; }

    public string trcikt { get; set; }

    public string gbittar { get; set; }

    public string sgtarih { get; set; }

    public string egzbitt { get; set; }

    public string montarih { get; set; }

    public string kirtar { get; set; }

    public string dontar { get; set; }
}
