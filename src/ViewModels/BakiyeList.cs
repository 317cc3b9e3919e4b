namespace DorvoZo.ViewModels;

/// <summary>
/// Balance row of a customer up to the report date.
/// </summary>
public class BakiyeList
{
    public string kodu { get; set; }
    public string firma { get; set; }
    public string btutartl { get; set; }
    public string atutartl { get; set; }
    public string xbakiye { get; set; }
}
