/*
 * Holds an int Id with Title and Image strings, with no logic.
 */
namespace DorvoZo.ViewModels;

public class MusteriDetayListesi
{
    public int Id { get; set; }

    public string Title { get; set; }

    public string Image { get; set; }
}
