/*
 * Loads the customer's contract devices for a date range once, at construction, and passes a
 * tapped device on to Numarator.
 */
using DorvoZo.ViewModels;
using Newtonsoft.Json;

namespace DorvoZo.Views;

/// <summary>
/// The customer's contract devices whose contract runs in the given dates; a tap opens the
/// device's counter reading.
/// </summary>
public partial class CihazTakipListesi : ContentPage
{
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();

    public CihazTakipListesi(string kodu, DateTime? bas, DateTime? bit)
    {
        InitializeComponent();
        // The constructor returns at once; the load then runs later on the UI thread, where
        // setting ItemsSource is allowed.
        MainThread.BeginInvokeOnMainThread(async () =>
        {
            try
            {
                // A missing date becomes today, so with both dates null the range runs from today
                // to today, sent as yyyy-MM-dd.
                string istek = Ayarlar.Istek("kodu", kodu ?? "", "bastar", (bas ?? DateTime.Today).ToString("yyyy-MM-dd"), "bittar", (bit ?? DateTime.Today).ToString("yyyy-MM-dd"));
                var liste = JsonConvert.DeserializeObject<List<Cihazlar>>(await _Connection.Conn(istek, "devices"));
                MyListView.ItemsSource = liste;
                // A JSON null reply leaves liste null, so Count throws and the catch logs it.
                txtmesaj.IsVisible = liste.Count == 0;
            }
            catch (Exception ex)
            {
                await _Ayarlar.HataKaydet("CihazTakipListesi-LoadItems", ex.ToString());
            }
        });
    }

    async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        ((ListView)sender).SelectedItem = null;
        if (e.Item is Cihazlar cihaz)
            await Navigation.PushAsync(new Numarator(cihaz.kodu, cihaz.sisno, cihaz.afis));
    }
}
