/*
 * Plain data holder; every field is a string, so tarih keeps the service's date format until it is
 * parsed.
 */
namespace DorvoZo.ViewModels;

/// <summary>
/// Activity row.
/// </summary>
public class Gorusmeler
{
    public string gorusno { get; set; }
    public string kodu { get; set; }
    public string firma { get; set; }
    public string tarih { get; set; }
    public string gorusen { get; set; }
    public string gorusulen { get; set; }
    public string xprjkod { get; set; }
    public string xfirsatadi { get; set; }
    public string gorusdetay { get; set; }
    public string islah { get; set; }
    /// <summary>
    /// This is the only name with a capital; Newtonsoft's case-insensitive matching still fills it
    /// from a lower-case key.
    /// </summary>
    public string Islahacik { get; set; }
}
