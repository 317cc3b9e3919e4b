/*
 * Holds ints id and sayi and four strings; tarih is a string, so ordering by it compares text.
 */
namespace DorvoZo.ViewModels;

public class Mesajlar
{
    public int id { get; set; }

    public int sayi { get; set; }

    public string title { get; set; }

    public string pkodu { get; set; }

    public string message { get; set; }

    public string tarih { get; set; }
}
