namespace DorvoZo.ViewModels;

/// <summary>
/// Warehouse, with a stock's balance in it where one is asked.
/// </summary>
public class DepoBakiyeListe
{
    public string stokkod { get; set; }
    public string depokod { get; set; }
    public string depoadi { get; set; }
    public string bakiye { get; set; }
}
