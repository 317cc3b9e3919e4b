namespace DorvoZo.ViewModels;

/// <summary>
/// Activity team with its count of open jobs.
/// </summary>
public class Ekip
{
    public string ekipno { get; set; }
    public string ekipbaslik { get; set; }
    public string ekipissayisi { get; set; }
    public string ekipizle { get; set; }
    public string tekn { get; set; }
    public string tekn2 { get; set; }
    public int sayi { get; set; }
}
