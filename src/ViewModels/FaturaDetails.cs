/*
 * Holds one record of twenty-seven string properties and no logic; values such as toptutar,
 * kdv1top and gentop are kept as text, and nothing here checks that they agree with each other.
 */
namespace DorvoZo.ViewModels;

public class FaturaDetails
{
    public string fisno { get; set; }

    public string kodu { get; set; }

    public string firma { get; set; }

    public string tarih { get; set; }

    public string evrakno { get; set; }

    public string sevkyeri { get; set; }

    public string sevktarihi { get; set; }

    public string ok1 { get; set; }

    public string ok2 { get; set; }

    public string pkodu { get; set; }

    public string aciklama { get; set; }

    public string toptutar { get; set; }

    public string fiskonto { get; set; }

    public string iskyuzde { get; set; }

    public string siskonto { get; set; }

    public string satisktut { get; set; }

    public string isktutar { get; set; }

    public string aratutar { get; set; }

    /// <summary>
    /// kdv1 with kdv1top and kdv2 with kdv2top are independent properties; setting one never
    /// updates its partner.
    /// </summary>
    public string kdv1 { get; set; }

    public string kdv1top { get; set; }

    public string kdv2 { get; set; }

    public string kdv2top { get; set; }

    public string gentop { get; set; }

    public string fisturu { get; set; }

    public string dovkod { get; set; }

    public string efatkes { get; set; }

    public string efatuuid { get; set; }
}
