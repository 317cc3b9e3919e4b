namespace DorvoZo.ViewModels;

/// <summary>
/// Device line of a maintenance contract.
/// </summary>
public class BakimSozlesmesiEkleme
{
    public string sisno { get; set; }
    public string marka { get; set; }
    public string model { get; set; }
    public string aciklama { get; set; }
    public string aciklama2 { get; set; }
    public string lokasyon { get; set; }
}
