/*
 * Fetches stock movements once from stockextract and binds the rows to the list. The stock,
 * warehouse, customer and fis type filters are each sent as an empty string when null. An empty
 * result shows the message label, and an error is logged through HataKaydet.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// Stock movements, narrowed by any of stock, warehouse, customer and fis type that is given.
/// </summary>
public partial class StokEkstre : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();

    public StokEkstre(string stokkod, string depokod, string kodu, string fisturu)
    {
        InitializeComponent();
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                string istek = Ayarlar.Istek("stokkod", stokkod ?? "", "depokod", depokod ?? "", "kodu", kodu ?? "", "fisturu", fisturu ?? "");
                var liste = JsonConvert.DeserializeObject<List<StockExtract>>(await _Connection.Conn(istek, "stockextract"));
                MyListView.ItemsSource = liste;
                txtmesaj.IsVisible = liste.Count == 0;
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("StokEkstre-LoadItems", ex.ToString());
            }
        });
    }
}
