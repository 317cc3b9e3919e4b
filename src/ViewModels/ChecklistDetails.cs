/*
 * Holds one row: three int ids that default to 0 and four string fields that default to null.
 */
namespace DorvoZo.ViewModels;

public class ChecklistDetails
{
    public int checkid { get; set; }

    public int controlid { get; set; }

    public int id { get; set; }

    public string controltype { get; set; }

    public string sonuc { get; set; }

    public string afis { get; set; }

    public string firmakodu { get; set; }
}
