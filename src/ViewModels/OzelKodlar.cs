namespace DorvoZo.ViewModels;

/// <summary>
/// Special code of a kind.
/// </summary>
public class OzelKodlar
{
    public string kod { get; set; }
    public string aciklama { get; set; }
}
