/*
 * Shows a paged list of bank movements for one bank code and account code, fetched from a server.
 * The constructor sets the row window to 1–50 and schedules the first load on the main thread.
 * Pull-to-refresh resets the window and clears the list. When the last item appears, the window
 * moves 50 rows ahead and the next page is appended. LoadItems sends the window, the codes and
 * stored preferences to "bankmovements", appends the results and rebinds the list.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorvoZo.ViewModels;

using DorvoZo.Language;

namespace DorvoZo.Views;

public partial class BankaHareket : ContentPage
{

    /// <summary>
    /// Holds every page loaded so far; as a plain List, the view sees changes only when ItemsSource
    /// is reassigned.
    /// </summary>
    public List<BankaH> Items { get; set; }
    ListView listview;
    Ayarlar _Ayarlar = new Ayarlar();
    Connection _Connection = new Connection();
    /// <summary>
    /// bas and son bound the requested row window and are sent to the server as they are; both
    /// always move together in steps of 50.
    /// </summary>
    int bas;
    int son;
    string mbankakod;
    string mKodu;

    public BankaHareket(string bankakod, string kodu)
    {
        InitializeComponent();

        bas = 1;
        son = 50;

        mbankakod = bankakod;
        mKodu = kodu;
        // Null codes become empty strings, so the request always carries string values.
        mbankakod = string.IsNullOrEmpty(mbankakod) ? "" : mbankakod;
        mKodu = string.IsNullOrEmpty(mKodu) ? "" : mKodu;

        listview = MyListView;
        Items = new List<BankaH>();

        MainThread.BeginInvokeOnMainThread(async () =>
        {
            await Task.Delay(10); // listview takılınca loadactıvity çağıralamıyor.burası için bekletme yapıyoruz sorun çözülüyor            

            await LoadItems();
        });

        listview.RefreshCommand = new Command(async () =>
        {
            await Task.Delay(1000);

            bas = 1;
            son = 50;
            // Clearing before the load makes a refresh replace the list instead of appending to
            // it.
            Items.Clear();

            await LoadItems();
            // The spinner is turned off only after the load has finished.
            listview.IsRefreshing = false;
        });

    }

    private void Handle_ItemAppearing(object sender, ItemVisibilityEventArgs e)
    {
        // A short last page ends paging, because fewer items than son means the server had no more
        // rows. Example: son=100 and Items.Count=73 returns here. This also keeps an empty Items
        // from being indexed.
        if (son > Items.Count)
            return;

        // Only the last loaded item appearing triggers the next page.
        if (e.Item == Items[Items.Count - 1])
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                ///BURASI SCROLL İÇERİSİNDE GÖRÜNÜRDE ÇAĞRILYOR
                bas = bas + 50;
                son = son + 50;

                //bu işlemin kendisini çağıran scroll yapıyordu.fonksiyonu exceptiona düşürüyordu.
                listview.ScrollTo(Items[Items.Count - 1], ScrollToPosition.End, animated: false);
                await LoadItems();
            });
        }
    }

    public async Task LoadItems()
    {
        try
        {
            StringBuilder json = new StringBuilder();
            using (JsonWriter writer = new JsonTextWriter(new StringWriter(json)))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartObject();
                writer.WritePropertyName("bas");
                writer.WriteValue(bas);
                writer.WritePropertyName("son");
                writer.WriteValue(son);
                writer.WritePropertyName("bkodu");
                writer.WriteValue(mbankakod ?? "");
                writer.WritePropertyName("kodu");
                writer.WriteValue(mKodu ?? "");
                writer.WritePropertyName("kno");
                // Missing preferences are sent as empty strings.
                writer.WriteValue(Preferences.Get("KNO", "").ToString());
                writer.WritePropertyName("firmakodu");
                writer.WriteValue(Preferences.Get("lisans", "").ToString());
                writer.WriteEndObject();
            }
            var response = await _Connection.Conn(json.ToString(), "bankmovements");
            var items = JsonConvert.DeserializeObject<List<BankaH>>(response);

            // A null deserialized result makes this loop throw, and the catch below logs it.
            foreach (var item in items)
            {
                Items.Add(new BankaH
                {
                    bkodu = item.bkodu,
                    badi = item.badi,
                    kodu = item.kodu,
                    firma = item.firma,
                    tarih = item.tarih,
                    aciklama = item.aciklama,
                    tutar = item.tutar,
                    dovkod = item.dovkod,
                    tutartl = item.tutartl,
                    islemtur = item.islemtur,
                    ka = item.ka,
                    ba = item.ba
                });
            }

            // The message label replaces the list when nothing has loaded.
            if (Items.Count == 0)
            {
                txtmesaj.IsVisible = true;
                listview.IsVisible = false;
            }
            else
            {
                txtmesaj.IsVisible = false;
                listview.IsVisible = true;
            }

            //System.InvalidOperationException: Cannot change ItemsSource after the RecyclerView has already created the Views.
            //Set ItemsSource to Null before changing it or use ObservableCollections.
            listview.ItemsSource = null;
            listview.ItemsSource = Items;
        }
        catch (Exception ex)
        {
            // The error is logged under this tag and not rethrown, so the list keeps its earlier
            // items.
            await _Ayarlar.HataKaydet("BankaHareket-LoadItems", ex.ToString());
        }
    }
}
