namespace DorvoZo.ViewModels;

/// <summary>
/// Earlier counter reading of a device.
/// </summary>
public class NumaratorListe
{
    public string tarih { get; set; }
    public string a4sb { get; set; }
    public string a4r { get; set; }
    public string a3sb { get; set; }
    public string a3r { get; set; }
    public string fire { get; set; }
    public string toplam { get; set; }
    public string okuyan { get; set; }
}
