namespace DorvoZo.ViewModels;

/// <summary>
/// One row of a given-SQL reply: a group and its count.
/// </summary>
public class SqlListItems
{
    public string alan { get; set; }
    public int sayi { get; set; }
}
