/*
 * Holds one item with ints checkid, controlid and controlmax plus four strings; nothing here
 * checks any value against controlmax.
 */
namespace DorvoZo.ViewModels;

public class ChecklistItems
{
    public int checkid { get; set; }
    public int controlid { get; set; }
    public string controlhint { get; set; }
    public int controlmax { get; set; }
    public string controltype { get; set; }
    public string controlsonuc { get; set; }
    public string firmakodu { get; set; }

}
