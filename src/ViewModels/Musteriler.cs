namespace DorvoZo.ViewModels;

/// <summary>
/// Customer row of the customer list, and the head of a customer's details.
/// </summary>
public class Musteriler
{
    public string kodu { get; set; }
    public string firma { get; set; }
    public string tabelaadi { get; set; }
    public string adres { get; set; }
    public string telefon { get; set; }
    public string sehir { get; set; }
    public string ilce { get; set; }
    public string semt { get; set; }
    public string ckp { get; set; }
}
