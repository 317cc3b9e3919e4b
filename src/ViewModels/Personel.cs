/*
 * Serves both as the web service's staff row and as the sqlite-net table that GetPersonel creates
 * and reads, with CreateTable building the columns from these properties.
 */
using SQLite;

namespace DorvoZo.ViewModels;

/// <summary>
/// A member of staff; also the local database's offline staff table.
/// </summary>
public class Personel
{
    /// <summary>
    /// Being the key, pkodu cannot repeat in the table; inserting a second row with the same code
    /// fails with a constraint error.
    /// </summary>
    [PrimaryKey]
    public string pkodu { get; set; }
    public string padi { get; set; }
    public string aktif { get; set; }
    public string ckodu { get; set; }
    public string adres { get; set; }
    public string sehir { get; set; }
    public string ilce { get; set; }
    public string ceptel { get; set; }
    public string telefon { get; set; }
    public string email { get; set; }
    public string email2 { get; set; }
    public string gorev { get; set; }
    public string medeni { get; set; }
    public string cocuk { get; set; }
    public string okul { get; set; }
    public string dtarih { get; set; }
    public string gtarih { get; set; }
    public string ctarih { get; set; }
    public string izingun { get; set; }
    public string aciklama { get; set; }
}
