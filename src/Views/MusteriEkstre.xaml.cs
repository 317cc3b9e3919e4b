/*
 * Loads a customer's statement from customerextract once, when the page is built, and shows the
 * message label when no rows come back. Tapping a row clears the selection. An invoice row (F)
 * opens FaturaDetay and a waybill row (I) opens IrsaliyeDetay, each by its fis number. Rows of any
 * other type open nothing.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// A customer's statement; an invoice or waybill line opens its document.
/// </summary>
public partial class MusteriEkstre : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();

    public MusteriEkstre(string kodu)
    {
        InitializeComponent();
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                var liste = JsonConvert.DeserializeObject<List<CariEkstre>>(await _Connection.Conn(Ayarlar.Istek("kodu", kodu ?? ""), "customerextract"));
                MyListView.ItemsSource = liste;
                txtmesaj.IsVisible = liste.Count == 0;
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("MusteriEkstre-LoadItems", ex.ToString());
            }
        });
    }

    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        // The pattern match also skips a null item.
        if (e.Item is not CariEkstre satir)
            return;
        if (satir.evraktipi == "F")
            await Navigation.PushAsync(new FaturaDetay(satir.fisno));
        else if (satir.evraktipi == "I")
            await Navigation.PushAsync(new IrsaliyeDetay(satir.fisno));
    }
}
