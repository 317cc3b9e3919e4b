/*
 * Pairs an int checkid with two string fields, with no logic.
 */
namespace DorvoZo.ViewModels;

public class ChecklistMasterList
{
    public int checkid { get; set; }
    public string checklistname { get; set; }
    public string firmakodu { get; set; }
}
