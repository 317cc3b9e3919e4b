/*
 * Holds an int Id and four strings, among them Title, Icon and Key, with no logic.
 */
namespace DorvoZo.ViewModels;

public class MenuListe
{
    public int Id { get; set; }

    public string Title { get; set; }

    public string Image { get; set; }

    public string Icon { get; set; }

    public string Key { get; set; }
}
