namespace DorvoZo.ViewModels;

/// <summary>
/// A document as the service sends it: its header and its lines.
/// </summary>
public class Belge
{
    public FaturaDetails baslik { get; set; }
    public List<FaturaKalem> kalemler { get; set; }
}
